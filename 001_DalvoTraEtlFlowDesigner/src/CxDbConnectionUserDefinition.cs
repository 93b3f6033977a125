/*
 * Resolves a database connection by name through the ETL's connection manager and reports it as
 * the one connection this definition uses. The name is the stored link: setting Etl or
 * ConnectionName looks it up again into m_Connection. The four JDBC properties only read through
 * to that connection and are blocked from editing, so they show its values or empty text when none
 * is resolved.
 */
using System;
using System.Collections;
using System.Web.Services;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxDbConnectionUserDefinition : CxAbstractDefinition, IxConnectionUser
	{
		#region attributes
		protected CxDbConnectionDefinition	m_Connection;
		protected CxEtl						m_Etl;
		#endregion

		public CxDbConnectionUserDefinition(CxEtl etl) 
		{
			Etl			= etl;
		}
	
		#region properties

		public CxEtl Etl
		{
			get{ return m_Etl;}
			set
			{
				m_Etl			= value;
				
				// Reassigning the current name looks it up again in the new ETL's connection
				// manager, so m_Connection comes from that ETL.
				ConnectionName	= ConnectionName;
			}
		}


		public string Jdbc_Driver
		{
			
			get
			{
				return 
					m_Connection != null 
					? m_Connection.JdbcDriverName 
					: "";
			}

			set{}
		}


		public string Jdbc_Connect_String
		{
			
			get
			{
				return 
					m_Connection != null 
					? m_Connection.JdbcUrl 
					: "";
			}

			set{}
		}

		public string Jdbc_User_Name
		{
			
			get
			{
				return 
					m_Connection != null 
					? m_Connection.UserName 
					: "";
			}

			set{}
		}

		public string Jdbc_Password
		{
			
			get
			{
				return 
					m_Connection != null 
					? m_Connection.Password 
					: "";
			}

			set{}
		}


		public string ConnectionName
		{
			get
			{
				return 
					m_Connection != null 
					? m_Connection.Name 
					: "";
			}
			set
			{
				// Without an ETL or a connection manager the lookup is skipped and the previous
				// m_Connection is kept.
				if (m_Etl != null && m_Etl.ConnectionManager != null)
					m_Connection	= (CxDbConnectionDefinition) m_Etl.ConnectionManager.FindConnectionByName(value, 
						NxConnectionTypeLevel.EtlFile);
			}
		}


		public CxDbConnectionDefinition Connection
		{
			get
			{
				return m_Connection;
			}
			set
			{
				m_Connection	= value;
			}
		}
		
		#endregion
		
		protected override bool IsEditable(string name)
		{
			return name != "Jdbc_Driver" && 
				name != "Jdbc_Connect_String" && 
				name != "Jdbc_User_Name" &&
				name != "Jdbc_Password" &&
				base.IsEditable (name);
		}

		#region IxConnectionUser Members

		public IList ConnectionList
		{
			get
			{
				 return GetConnectionList();
			}
		}

		public bool UsesConnection(CxAbstractConnectionDefinition connection)
		{
			return ConnectionList.IndexOf(connection) != -1;
		}

		#endregion

		protected virtual IList GetConnectionList()
		{
			ArrayList list						= new ArrayList();
			
			// The field is added even when it is null, so the list always has exactly one entry.
			list.Add(m_Connection);

			return list;
		}
	}
}
