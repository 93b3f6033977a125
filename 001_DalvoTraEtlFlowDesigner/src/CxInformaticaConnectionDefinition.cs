/*
 * Holds the settings for connecting to an Informatica server: repository user and password, server
 * name and port, the PmCmd executable path and an optional session log folder. Validate checks
 * these against live resources in a fixed order: the repository database connection, the user's
 * presence in it, the executable, the log folder and finally a ping of the server. CreateDialog
 * supplies the form that edits these properties.
 */
using System;
using System.Collections;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Implements database information
	/// </summary>
	public class CxInformaticaConnectionDefinition : CxAbstractDatabaseUserConnectionDefinition
	{
		protected string m_UserName = "";
		protected string m_Password = "";
		protected string m_ServerName = "";
		/// <summary>
		/// Default port used when no value has been set; the dialog accepts values from 0 to 65535.
		/// </summary>
		protected string m_Port = "4001";
		protected string m_Command = "";
		protected string m_SessionLogDir = "";


		public CxInformaticaConnectionDefinition()
		{
			m_Type = NxConnectionType.InformaticaConnection;
		}


		#region Properties

		public string User_Name
		{
			get
			{
				return this.m_UserName;
			}
			set
			{
				this.m_UserName = value;
			}
		}

		public string Password
		{
			get
			{
				return this.m_Password;
			}
			set
			{
				this.m_Password = value;
			}
		}

		// To disable GUI editor
		public string ConfirmPassword
		{
			get
			{
				return this.m_Password;
			}
			set
			{
			}
		}

		public string Server_Name
		{
			get
			{
				return this.m_ServerName;
			}
			set
			{
				this.m_ServerName = value;
			}
		}

		public string Port
		{
			get
			{
				return this.m_Port;
			}
			set
			{
				this.m_Port = value;
			}
		}

		/// <summary>
		/// Combines name and port into one "name:port" string, e.g. "etlhost" and "4001" give
		/// "etlhost:4001". The setter passes the whole text to CxUtils.GetStringPart with ':' as
		/// separator, using true for the server part and false for the port part.
		/// </summary>
		public string Server
		{
			get
			{
				return m_ServerName + ":" + m_Port;
			}
			set
			{
				this.m_ServerName = CxUtils.GetStringPart(value, ":", true);
				this.m_Port = CxUtils.GetStringPart(value, ":", false);
			}
		}

		public string Command
		{
			get
			{
				return this.m_Command;
			}
			set
			{
				this.m_Command = value;
			}
		}

		public string Session_Log_Dir
		{
			get
			{
				return this.m_SessionLogDir;
			}
			set
			{
				this.m_SessionLogDir = value;
			}
		}

		#endregion

		protected override bool IsEditable(string name)
		{
			// The combined Server value is not edited directly; Server_Name and Port are edited on
			// their own instead.
			if (name == "Server")
				return false;
			return base.IsEditable(name);
		}

		/// <summary>
		/// Validates specific values of the definition
		/// <exception cref="ExValidationException">Thrown if validation failed</exception>
		/// </summary>
		public override void Validate()
		{
			// This check has to run first because the steps after it attach Connection.Edit as the
			// fixing action and use Connection in the query.
			if (Connection == null)
				throw new ExValidationException("Repository database connection could not be empty");

			try
			{
				// The user list is read through the globally configured connection against the
				// repository database. The given user name must appear exactly in the returned
				// column.
				IList users = CxDb2.ExecuteOneColumnSelect(CxGlobalOptionsDefinition.GlobalOptions.Connection, Connection, "select user_name from opb_users", new object[] {});
				if (users.IndexOf(User_Name) == -1)
				{
					ExValidationException ex = new ExValidationException("User " + User_Name + " does not exist in the Informatica repository");
					ex.FixingDeed = new CxFixingDeedDelegate(Connection.Edit);
					throw ex;
				}
			}
			catch (Exception ex)
			{
				ExValidationException vex = new ExValidationException("Sample query to repository database was unsuccessful\r\n" + ex.Message);
				vex.FixingDeed = new CxFixingDeedDelegate(Connection.Edit);
				throw vex;
			}

			if (!CxValidator.IsFileExists(CxGlobalOptionsDefinition.GlobalOptions.Connection, Command))
				throw new ExValidationException("Path to PmCmd.EXE is invalid");

			// An empty log folder is allowed and is not checked; only a non-empty path has to
			// exist.
			if (CxUtils.NotEmpty(Session_Log_Dir) && !CxValidator.IsDirectoryExists(CxGlobalOptionsDefinition.GlobalOptions.Connection, Session_Log_Dir))
				throw new ExValidationException("Folder with Informatica session logs is invalid");

			// A port that is not a number is passed as the fallback value 0.
			CxValidator.Ping(CxGlobalOptionsDefinition.GlobalOptions.Connection, Server_Name, CxUtils.ParseInt(Port, 0));
		}

		public static string GetTypeDescr()
		{
			return "Informatica Connection";
		}

		/// <summary>
		/// Gets edit dialog class for this type
		/// </summary>
		/// <returns></returns>
		public override CxAbstractConnectionDialog CreateDialog()
		{
			return new CxInformaticaConnectionDialog();
		}
	}
}
