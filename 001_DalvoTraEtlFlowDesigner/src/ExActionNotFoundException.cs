/*
 * Raised when an action looked up by name is missing; the name is kept for callers and inserted
 * into the message.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExActionNotFoundException : ExException
    {
        protected string m_ActionName;

        public ExActionNotFoundException(string actionName) : base("Action with " + actionName + " name not found")
        {
            m_ActionName = actionName;
        }

        public string ActionName
        {
            get { return m_ActionName; }
        }
    }
}
