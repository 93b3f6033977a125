/*
 * Reports a missing property by name; the name is kept and starts the message, as in "Width
 * property not found".
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExPropertyNotFoundException : ExException
    {
        protected string m_PropertyName;

        public ExPropertyNotFoundException(string propertyName) : base(propertyName + " property not found")
        {
            m_PropertyName = propertyName;
        }

        public string PropertyName
        {
            get { return m_PropertyName; }
        }
    }
}
