/*
 * Reports that no control exists for a field name, keeping the name; "Name" gives "Control for the
 * Name not found".
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExControlNotFoundException : ExException
    {
        protected string m_FieldName;

        public ExControlNotFoundException(string fieldName) : base("Control for the " + fieldName + " not found")
        {
            m_FieldName = fieldName;
        }

        public string FieldName
        {
            get { return m_FieldName; }
        }
    }
}
