namespace DalvoTra.EtlFlowDesigner {
	using System;
	using System.IO;
	
	public class CxOptionsOtherDefinition : CxAbstractDefinition, IxNamedObject, IxValidatableObject
	{
		/// <summary>
		/// These are tool names rather than full paths, so the defaults depend on the tools being
		/// found on the system search path.
		/// </summary>
		protected string m_Bcp = "bcp.exe";
		protected string m_OracleLoader = "sqlldr";
		protected string m_ExceptionTranslation = "exception_translation.xml";
		protected string m_DisableTableMonitoring = "false";

		public CxOptionsOtherDefinition()
		{
		}
		/// <summary>
		/// Gets or sets the bcp.
		/// </summary>
		/// <value>The bcp.</value>
		public string Bcp
		{
			get { return m_Bcp;}
			set { m_Bcp = value;}
		}
		/// <summary>
		/// Gets or sets the oracle_ loader.
		/// </summary>
		/// <value>The oracle_ loader.</value>
		public string Oracle_Loader
		{
			get { return m_OracleLoader;}
			set { m_OracleLoader = value;}
		}
		/// <summary>
		/// Gets or sets the exception_ translation.
		/// </summary>
		/// <value>The exception_ translation.</value>
		public string Exception_Translation
		{
			get { return m_ExceptionTranslation;}
			set { m_ExceptionTranslation = value;}
		}
		/// <summary>
		/// Gets or sets the disable table monitoring.
		/// </summary>
		/// <value>The disable table monitoring.</value>
		public string DisableTableMonitoring
		{
			get { return m_DisableTableMonitoring;}
			set { m_DisableTableMonitoring = value;}
		}
		/// <summary>
		/// Gets the name of the node.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns></returns>
		protected override string GetNodeName(string propertyName)
		{
			// Maps each property to a dotted node name of the form section.element. Any other
			// property falls back to the base mapping.
			return propertyName == "Bcp" ? "bcp.bcp_name" :
				propertyName == "Oracle_Loader" ? "sql_loader.sql_loader_name" :
				propertyName == "Exception_Translation" ? "general.exception_translation" :
				propertyName == "DisableTableMonitoring" ? "general.disable_table_monitoring" :
				base.GetNodeName(propertyName);
		}
		/// <summary>
		/// Should the be written.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		protected override bool ShouldBeWritten (string name, ref string value)
		{
			return true;
		}

		#region IxNamedObject Members
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return "Other options"; }
			set {}
		}
		/// <summary>
		/// Gets the name of the type.
		/// </summary>
		/// <value>The name of the type.</value>
		public string TypeName
		{
			get { return ""; }
		}
		#endregion

		#region IxValidatableObject Members
		/// <summary>
		/// Validates this instance.
		/// </summary>
		public void Validate()
		{
			if(CxUtils.IsEmpty(Oracle_Loader))
				throw new ExValidationException("Path to SQL*Loader could not be empty");

			if(CxUtils.IsEmpty(Bcp))
				throw new ExValidationException("Path to BCP could not be empty");

			// An empty value, or the default file name, skips the existence check. Only a custom
			// file has to exist.
			if(CxUtils.NotEmpty(Exception_Translation) && Exception_Translation != "exception_translation.xml"
				&& !CxEtl.Etl.FileExists(Exception_Translation))
			{
				throw new ExValidationException("Exception translation file is invalid");
			}
		}
		#endregion
		/// <summary>
		/// Edits this instance.
		/// </summary>
		/// <returns></returns>
		public bool Edit()
		{			
			return CxEtl.Etl.Options.Edit(this);
		}
		/// <summary>
		/// Determines whether the specified name is editable.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is editable; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsEditable(string name)
		{
			return name != "Name" && base.IsEditable(name);
		}
		/// <summary>
		/// Determines whether the specified name is storable.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>
		/// 	<c>true</c> if the specified name is storable; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsStorable(string name)
		{
			return name != "Name" && base.IsStorable(name);
		}
	}
}
