namespace DalvoTra.EtlFlowDesigner 
{
	public class CxOracleLoaderConnectionDefinition : CxBulkConnectionDefinition
	{
		public CxOracleLoaderConnectionDefinition()
		{
			m_Type = NxConnectionType.OracleLoaderConnection;
		}
		/// <summary>
		/// Gets the name of the type descr.
		/// </summary>
		/// <returns></returns>
		public static string  GetTypeDescr ()
		{
			return "SQL*Loader Connection";
		}
		/// <summary>
		/// Creates the dialog.
		/// </summary>
		/// <returns></returns>
		public override  CxAbstractConnectionDialog CreateDialog()
		{
			return new CxOracleLoaderConnectionDialog();
		}
		/// <summary>
		/// Validates this instance.
		/// </summary>
		public override void Validate()
		{			
			// The bulk-loader credentials are checked by building a temporary OCI connection, with
			// the server used as the TNS alias.
			CxDbConnectionDefinition conn = new CxDbConnectionDefinition(NxJdbcDriverType.OracleOci, UserName, Password, Server);
			CxValidator.ValidateConnection(CxGlobalOptionsDefinition.GlobalOptions.Connection, conn);
		}
	}
}
