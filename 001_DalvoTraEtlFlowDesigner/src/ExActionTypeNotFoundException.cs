/*
 * Reports an unknown action type name and embeds it in the message; TypeName is protected, so only
 * subclasses can read it.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExActionTypeNotFoundException : ExException
    {
        protected string m_TypeName;

        public ExActionTypeNotFoundException(string typeName) : base("Action type with name " + typeName + " not exists.")
        {
            m_TypeName = typeName;
        }

        protected string TypeName
        {
            get { return m_TypeName; }
        }
    }
}
