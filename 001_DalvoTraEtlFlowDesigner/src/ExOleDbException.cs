/*
 * Wraps an OleDbException, reusing its message and keeping it as the inner exception, and records
 * the SQL text involved.
 */
using System.Data.OleDb;

namespace DalvoTra.EtlFlowDesigner
{
    public class ExOleDbException : ExException
    {
        protected string m_Sql;

        public ExOleDbException(OleDbException e, string sql) : base(e.Message, e)
        {
            m_Sql = sql;
        }
        
        public string Sql
        {
            get { return m_Sql; }
        }
    }
}
