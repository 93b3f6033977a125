/*
 * A validation error naming the actions that form a cycle; the message is built by a static helper
 * because it must exist before the base constructor runs.
 */
using System.Collections;
using System.Text;

namespace DalvoTra.EtlFlowDesigner
{
    public class ExCycleInGraphException : ExValidationException
    {
        protected IList m_ActionChain;

        public ExCycleInGraphException(IList actionChain) : base(ComposeErrorMessage(actionChain))
        {
            m_ActionChain = actionChain;
        }

        public IList ActionChain
        {
            get { return m_ActionChain; }
        }

        protected static string ComposeErrorMessage(IList actionChain)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Actions ");
            for (int i = 0; i < actionChain.Count; i++)
            {
                // Each entry is cast to CxAbstractActionWidget, so the list may hold only such
                // widgets. A, B and C give "Actions A, B, C make up cycle".
                sb.Append(((CxAbstractActionWidget)actionChain[i]).Action.ActionDefinition.Name);
                if (i < actionChain.Count-1)
                    sb.Append(", ");
            }
            sb.Append(" make up cycle");

            return sb.ToString();
        }
    }
}
