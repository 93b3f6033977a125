/*
 * Base for exceptions that carry a title and an optional handler step. Title calls the virtual
 * GetTitle, which returns "Error" here. DoOnError does nothing at this level, and FixingDeed holds
 * a settable delegate.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExPlannedException : ExException
    {
        protected CxFixingDeedDelegate m_FixingDeed;

        public ExPlannedException(string message) : base(message)
        {

        }

        public string Title
        {
            get { return GetTitle(); }
        }

        protected virtual string GetTitle()
        {
            return "Error";
        }

        public virtual void DoOnError()
        {

        }

        public CxFixingDeedDelegate FixingDeed
        {
            get { return m_FixingDeed; }
            set { m_FixingDeed = value;  }
        }
    }
}
