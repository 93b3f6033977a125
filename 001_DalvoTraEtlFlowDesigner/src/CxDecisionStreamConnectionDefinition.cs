/*
 * Holds the settings of a DecisionStream connection: the catalog database connection from the base
 * class, the catalog driver type, the catalog connection string and the binaries folder. It also
 * checks those settings before use.
 */
using System;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxDecisionStreamConnectionDefinition : CxAbstractDatabaseUserConnectionDefinition
	{
		protected string m_CatalogType					= "";
		protected string m_ConnectionString				= "";
		protected string m_BinDirectory					= "";
		
		public CxDecisionStreamConnectionDefinition()
		{
			m_Type										= NxConnectionType.DecisionStreamConnection;
		}

		public string CatalogType
		{
			get{ return m_CatalogType;}
			set
			{
				m_CatalogType						= value;
			}
		}

		public string ConnectionString
		{
			get{ return m_ConnectionString;}
			set
			{
				m_ConnectionString					= value;
			}
		}

		public string BinDirectory
		{
			get{ return m_BinDirectory;}
			set
			{
				m_BinDirectory						= value;
			}
		}

		protected override bool IsEditable(string name)
		{
			return base.IsEditable(name);
		}

		public override void Validate()
		{
			if (Connection == null)
				throw new ExValidationException("Catalog database connection could not be empty");

			// A sample select against ds_component through the global options connection tests the
			// catalog. Any failure becomes a validation error whose FixingDeed opens the catalog
			// connection for editing.
			try
			{
				CxDb2.ExecuteOneColumnSelect(CxGlobalOptionsDefinition.GlobalOptions.Connection, 
					Connection, "select * from ds_component", new object[0]);
			}
			catch(Exception e)
			{
				ExValidationException exception		
					= new ExValidationException("Sample query to catalog database was unsuccessful\r\n" + 
						e.Message);
				exception.FixingDeed				= 
					new CxFixingDeedDelegate(Connection.Edit);

				throw exception;
			}

			// An empty folder passes this check; only a folder that is given must exist.
			if (CxUtils.NotEmpty(BinDirectory) && !CxValidator.IsDirectoryExists(CxGlobalOptionsDefinition.GlobalOptions.Connection, BinDirectory))
				throw new ExValidationException("Folder with DecisionStream binaries is invalid");
		}


		/// <summary>
		/// Declared new because static members are hidden rather than overridden, so callers get
		/// this text only through this type.
		/// </summary>
		public static new string GetTypeDescr()
		{ 
			return "Cognos DecisionStream Connection"; 
		}


		public override CxAbstractConnectionDialog CreateDialog()
		{
			return new CxDecisionStreamConnectionDialog();
		}
	}
}
