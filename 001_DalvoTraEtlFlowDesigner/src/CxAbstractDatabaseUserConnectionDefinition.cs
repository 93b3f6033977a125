/*
 * Base for connection definitions that refer to a database connection by name. The name is
 * resolved through the Etl's connection manager at the EtlFile level. The referenced connection's
 * JDBC driver, URL, user name and password are exposed as read-only properties: their setters
 * discard values and IsEditable keeps them out of editing.
 */
#region Using directives

using System;
using System.Collections;

#endregion

namespace DalvoTra.EtlFlowDesigner
{
	// base class for connections that use a database connection
	public abstract class CxAbstractDatabaseUserConnectionDefinition : 
		CxAbstractConnectionDefinition, IxConnectionUser, IxEtlBoundedObject
	{
		protected CxDbConnectionDefinition m_Connection = null;

		protected CxEtl m_Etl = null;

		// construction
		protected CxAbstractDatabaseUserConnectionDefinition(): base()
		{
		}

		// properties
		public CxEtl Etl
		{
			// Falls back to the global CxEtl.Etl when none has been assigned.
			get { return (m_Etl != null) ? m_Etl : CxEtl.Etl; } 
			set 
			{ 
				m_Etl = value;
				// Reads the current connection's name and looks it up again in the new Etl, so the
				// reference moves to that Etl's connection of the same name.
				ConnectionName = ConnectionName; // reassign to resolve the connection in the new etl
			}
		}

		public string Jdbc_Driver
		{
			get { return (m_Connection != null) ? m_Connection.JdbcDriverName : ""; }
			set { }
		}

		public string Jdbc_Connect_String
		{
			get { return (m_Connection != null) ? m_Connection.JdbcUrl : ""; }
			set { }
		}

		public string Jdbc_User_Name
		{
			get { return (m_Connection != null) ? m_Connection.UserName : ""; }
			set { }
		}

		public string Jdbc_Password
		{
			get { return (m_Connection != null) ? m_Connection.Password : ""; }
			set { }
		}

		public string ConnectionName
		{
			set 
			{
				// With no Etl or connection manager, the assignment is ignored and the old
				// connection stays.
				if (Etl != null && Etl.ConnectionManager != null)
					m_Connection = 
						(CxDbConnectionDefinition) Etl.ConnectionManager.FindConnectionByName(value, 
						NxConnectionTypeLevel.EtlFile);
			}
			// Empty string when no connection is resolved.
			get { return (m_Connection != null) ? m_Connection.Name : ""; }
		}

		public CxDbConnectionDefinition Connection
		{
			get { return m_Connection; }
			set { m_Connection = value; }
		}

		// interface implementation
		IList IxConnectionUser.ConnectionList
		{
			get { return GetConnectionList(); }
		}

		// interface implementation
		bool IxConnectionUser.UsesConnection(CxAbstractConnectionDefinition connection)
		{
			return GetConnectionList().IndexOf(connection) != -1;
		}
		
		// virtual methods
		protected virtual IList GetConnectionList()
		{
			ArrayList connectionList = new ArrayList();
			// Added even when null, so the list always has exactly one entry.
			connectionList.Add(m_Connection);
			return connectionList;
		}
        
		// override base
		protected override bool IsEditable(string name)
		{
			return name != "Jdbc_Driver" && name != "Jdbc_Connect_String"
				&& name != "Jdbc_User_Name" && name != "Jdbc_Password"
				&& base.IsEditable(name);
		}

		// override base
		protected override bool ShouldBeWritten(String name, ref String value)
		{
			// Every property is written, with its value unchanged.
			return true;
		}
	}
}
