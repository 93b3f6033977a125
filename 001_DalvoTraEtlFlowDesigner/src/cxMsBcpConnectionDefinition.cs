/*
 * Connection definition for MS BCP built on the bulk connection base. It sets its own type, opens
 * its own dialog, and validates by checking SQL through a SQL Server connection built from its own
 * credentials.
 */
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxMsBcpConnectionDefinition : CxBulkConnectionDefinition
	{
		#region Constructor
		public CxMsBcpConnectionDefinition()
			: base()
		{
			m_Type = NxConnectionType.MsBcpConnection;
		}
		#endregion

		#region Loading Methods
		public static string GetTypeDescr()
		{
			return "MS BCP Connection";
		}
		#endregion

		#region Dialog Methods
		public override CxAbstractConnectionDialog CreateDialog()
		{
			return new CxMsBcpConnectionDialog();
		}
		#endregion

		#region Validations
		public override void Validate()
		{
			ValidateSql("");
		}

		/// <summary>
		/// Builds a SqlServer definition from this object's UserName, Password and Server, then
		/// passes it to CxValidator together with the global options connection and no extra
		/// strings.
		/// </summary>
		public void ValidateSql(string sql)
		{
			CxDbConnectionDefinition originalConnection = new CxDbConnectionDefinition(
				NxJdbcDriverType.SqlServer,
				UserName,
				Password,
				Server);
			CxValidator.ValidateSql(CxGlobalOptionsDefinition.GlobalOptions.Connection, originalConnection, sql, new string[0]);
		}
		#endregion
	}
}
