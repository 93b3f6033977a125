namespace DalvoTra.EtlFlowDesigner {
	public class CxRecentFile {
		protected string m_FileName;
		protected string m_ServerConnection;

		public CxRecentFile()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="CxRecentFile"/> class.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="serverConnection">The server connection.</param>
		public CxRecentFile (string fileName, string serverConnection):this()
		{
			FileName	 = fileName;
			ServerConnection = serverConnection;
		}
		/// <summary>
		/// Gets or sets the name of the file.
		/// </summary>
		/// <value>The name of the file.</value>
		public string FileName
		{
			get { return m_FileName; }
			set { m_FileName = value; }
		}
		/// <summary>
		/// Gets or sets the server connection.
		/// </summary>
		/// <value>The server connection.</value>
		public string ServerConnection
		{
			get { return m_ServerConnection; }
			set { m_ServerConnection = value; }
		}
		/// <summary>
		/// Gets a value indicating whether this instance is local file.
		/// </summary>
		/// <value><c>true</c> if this instance is local file; otherwise, <c>false</c>.</value>
		public bool IsLocalFile
		{
			// An empty server connection marks the file as local.
			get { return CxUtils.IsEmpty(ServerConnection); }
		}
		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </returns>
		public override string ToString()
		{
			// Remote entries get a prefix naming the server, for example "[Remote file from:
			// X]flow.xml".
			return IsLocalFile ? FileName :
				"[Remote file from: " + ServerConnection + "]" + FileName;
		}
	}
}
