/*
 * Signals that an action count limit was reached, keeping the limit and formatting it into the
 * message; 10 gives "You can't have more than 10 actions in the demo version".
 */
using System;

namespace DalvoTra.EtlFlowDesigner
{
    public class ExActionCountLimitExceedException : ExPlannedException
    {
        protected int m_ActionCountLimit;

        public ExActionCountLimitExceedException(int actionCountLimit) : base(String.Format("You can't have more than {0} actions in the demo version", actionCountLimit))
        {
            m_ActionCountLimit = actionCountLimit;
        }

        public int ActionCountLimit
        {
            get { return m_ActionCountLimit; }
        }
    }
}
