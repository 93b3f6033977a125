/*
 * Holds MS OLAP connection settings as plain string properties and plugs them into the connection
 * framework: a type tag, a type description, an edit dialog and validation rules.
 */
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxMsOlapConnectionDefinition : CxAbstractConnectionDefinition
	{
		#region Data members
		protected string m_Server = "";
		protected string m_Database = "";
		protected string m_Cubes = "";
		protected string m_Dimensions = "";
		protected string m_MiningModels = "";
		#endregion

		public CxMsOlapConnectionDefinition()
			: base()
		{
			m_Type = NxConnectionType.MsOlapConnection;
		}
			
		#region Properties
		public string Server
		{
			get	{ return m_Server; }
			set	{ m_Server = value; }
		}

		public string Database
		{
			get	{ return m_Database; }
			set	{ m_Database = value; }
		}

		public string Cubes
		{
			get	{ return m_Cubes; }
			set	{ m_Cubes = value; }
		}
		public string Dimensions
		{
			get	{ return m_Dimensions; }
			set	{ m_Dimensions = value; }
		}
		public string MiningModels
		{
			get	{ return m_MiningModels; }
			set	{ m_MiningModels = value; }
		}
		#endregion

		#region Loading Methods
		public static string GetTypeDescr()
		{
			return "MS OLAP Connection";
		}
		#endregion

		#region Dialog Methods
		public override CxAbstractConnectionDialog CreateDialog()
		{
			return new CxMsOlapConnectionDialog();
		}
		#endregion

		#region Validations
		/// <summary>
		/// ValidateWithEtlRunner runs first. If it throws, the base checks do not run.
		/// </summary>
		public override void Validate()
		{
			ValidateWithEtlRunner();
			base.Validate();
		}
		#endregion

		#region Internal
		/// <summary>
		/// Cubes, Dimensions and MiningModels are always reported as not editable; every other name
		/// defers to the base rule.
		/// </summary>
		protected override bool IsEditable(string name)
		{
			// Cubes Dimensions MiningModels
			return name != "Cubes" 
				&& name != "Dimensions" 
				&& name != "MiningModels" 
				&& base.IsEditable(name);
		}
		#endregion
	}
}
