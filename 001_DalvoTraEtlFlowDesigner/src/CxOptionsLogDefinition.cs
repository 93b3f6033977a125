namespace DalvoTra.EtlFlowDesigner 
{
	using System;
	using System.Xml;
	
	public class CxOptionsLogDefinition : CxDbConnectionUserDefinition, IxNamedObject, IxValidatableObject
	{
		protected string m_ClassName = "com.dalvotra.etl.util.GxDbLogger";
		protected string m_KeepConnection = "1";
		protected string m_LockClause;
		protected string m_TableLockClause; 
		protected string m_DescLength;
		protected string m_TablePrefix = "";

		public CxOptionsLogDefinition(CxEtl etl): base(etl)
		{
			SetDefaults();
		}
		/// <summary>
		/// Gets or sets the class name.
		/// </summary>
		/// <value>The class name.</value>
		public string Class_Name
		{
			get { return m_ClassName;}
			set { m_ClassName = value;}
		}
		/// <summary>
		/// Gets or sets the keep connection.
		/// </summary>
		/// <value>The keep connection.</value>
		public string Keep_Connection
		{
			get { return m_KeepConnection;}
			set { m_KeepConnection = value;}
		}
		/// <summary>
		/// Gets or sets the lock clause.
		/// </summary>
		/// <value>The lock clause.</value>
		public string Lock_Clause
		{
			get { return m_LockClause;}
			set { m_LockClause = value;}
		}
		/// <summary>
		/// Gets or sets the table lock clause.
		/// </summary>
		/// <value>The table lock clause.</value>
		public string Table_Lock_Clause
		{
			get { return m_TableLockClause;}
			set { m_TableLockClause = value;}
		}
		/// <summary>
		/// Gets or sets the desc length.
		/// </summary>
		/// <value>The desc length.</value>
		public string Desc_Length
		{
			get { return m_DescLength;}
			set { m_DescLength = value;}
		}
		/// <summary>
		/// Gets or sets the table prefix.
		/// </summary>
		/// <value>The table prefix.</value>
		public string Table_Prefix
		{
			get { return m_TablePrefix;}
			set { m_TablePrefix = value;}
		}
		/// <summary>
		/// Sets the defaults.
		/// </summary>
		public void SetDefaults()
		{
			// The switch runs on an int so that a null connection can fall back to the default
			// driver type. A driver type with no case leaves the three lock and length fields
			// unset.
			switch(m_Connection != null ? (int)m_Connection.JdbcDriverTypeEn : (int)default(NxJdbcDriverType))
			{
				case (int)NxJdbcDriverType.OracleOci:
				case (int)NxJdbcDriverType.OracleThin:
					Desc_Length = "4000";
					Lock_Clause = "for update";
					Table_Lock_Clause = "lock table %s in exclusive mode";
					break;
				case (int)NxJdbcDriverType.SqlServer:
					Desc_Length = "2000";
					Lock_Clause = "with (holdlock)";
					Table_Lock_Clause = "select * from %s with (tablockx)";
					break;
				case (int)NxJdbcDriverType.Other:
					Desc_Length = "4000";
					Lock_Clause = "";
					Table_Lock_Clause = "";
					break;
			}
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
			// The class name and keep-connection flag are fixed values and are kept out of the
			// property editor.
			return name != "Class_Name" && name != "Keep_Connection" && name != "Name" && 
						 base.IsEditable(name);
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
			// Head and Tail are excluded from storage even though this class defines neither of
			// them.
			return name != "Head" && name != "Tail" && name != "Name" && 
						 base.IsStorable(name);
		}
		/// <summary>
		/// Should the be written.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		protected override bool ShouldBeWritten (string name, ref string value)
		{
			// Every storable property is written out, including empty and default values.
			return true;
		}

		#region IxNamedObject Members
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			// The name is a fixed display label, and the setter discards any value assigned to it.
			get { return "Log options"; }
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
			// The checks run in this order, so the first empty field found decides the message.
			// The log objects in the database are only checked after all fields are filled.
			if(Connection == null)
				throw new ExValidationException("Log database connection could not be empty");

			if(CxUtils.IsEmpty(Lock_Clause))
				throw new ExValidationException("Row-level lock clause could not be empty");

			if(CxUtils.IsEmpty(Table_Lock_Clause))
				throw new ExValidationException("Table-level lock clause could not be empty");

			if(CxUtils.IsEmpty(Desc_Length))
				throw new ExValidationException("Description length could not be empty");

			CheckOrCreateLogObjects(Connection, Table_Prefix, NxValidationObjectType.LogTablePresence);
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
		/// Checks the or create log objects.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="tablePrefix">The table prefix.</param>
		/// <param name="actionType">Type of the action.</param>
		public static void CheckOrCreateLogObjects(CxDbConnectionDefinition connection, string tablePrefix, NxValidationObjectType actionType)
		{
			// The prepared element receives the connection's own attributes and then the table
			// prefix. It is sent to the validator through the global options connection, not
			// through the log connection being checked.
			XmlElement validationNode = CxValidator.PrepareDocumentForValidation(actionType); 
			connection.Write(validationNode);
			validationNode.SetAttribute("table_prefix", tablePrefix);
			CxValidator.Validate(CxGlobalOptionsDefinition.GlobalOptions.Connection, validationNode.OwnerDocument);
		}
	}
}
