namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Where the GS ETLRunner server listens: host and port of
	/// http://host:port/EtlRunner/services/IxController. Kept at system level, in the family XML file.
	/// </summary>
	public class CxServerConnectionDefinition : CxAbstractConnectionDefinition
	{
		#region Data members
		protected string m_Host = "";
		protected string m_Port = "";
		#endregion

		public CxServerConnectionDefinition()
			: base()
		{
			m_Type = NxConnectionType.ServerConnection;
		}

		#region Properties
		public string Host
		{
			get	{ return m_Host; }
			set	{ m_Host = value; }
		}

		public string Port
		{
			get	{ return m_Port; }
			set	{ m_Port = value; }
		}
		#endregion

		#region Loading Methods
		public static string GetTypeDescr()
		{
			return "GS ETLRunner Server Connection";
		}
		#endregion

		#region Dialog Methods
		public override CxAbstractConnectionDialog CreateDialog()
		{
			return new CxServerConnectionDialog();
		}
		#endregion

		#region Validations
		public override void Validate()
		{
			CxServer.GetController(this).ping();
		}
		#endregion
	}
}
