/*
 * Reports a database missing from a server and keeps both names. Names appear in angle brackets
 * with the database first, so server S and database D give "<D> database not found on the <S>
 * server".
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExMsOlapDatabaseNotFoundException : ExException
    {
        protected string m_ServerName;
        protected string m_DatabaseName;

        public ExMsOlapDatabaseNotFoundException(string serverName, string databaseName) : base(string.Format("<{0}> database not found on the <{1}> server", databaseName, serverName))
        {
            m_ServerName = serverName;
            m_DatabaseName = databaseName;
        }

        public string ServerName
        {
            get { return m_ServerName; }
        }

        public string DatabaseName
        {
            get { return m_DatabaseName; }
        }
    }
}
