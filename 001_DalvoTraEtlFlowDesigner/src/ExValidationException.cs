/*
 * Planned exception for failed validation, titled "Validation Error", that can carry the control
 * at fault and a server stack text.
 */
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
    public class ExValidationException : ExPlannedException
    {
        protected Control m_Control = null;
        protected string m_Stack = "";

        public ExValidationException(string message, Control control) : base(message)
        {
            m_Control = control;
        }

        /// <summary>
        /// The cast selects the Control overload, because a bare null would match both the Control
        /// and string constructors.
        /// </summary>
        public ExValidationException(string message) : this(message, (Control)null)
        {
        }

        /// <summary>
        /// The stack is set after the chained constructors run, and Control stays null in this
        /// form.
        /// </summary>
        public ExValidationException(string message, string stack) : this(message)
        {
            m_Stack = stack;
        }

        public Control Control
        {
            get { return m_Control; }
        }

        protected override string GetTitle()
        {
            return "Validation Error";
        }

        /// <summary>
        /// Focus moves to the control through CxUtils.SetFocus only when one was given.
        /// </summary>
        public override void DoOnError()
        {
            if (Control != null)
                CxUtils.SetFocus(Control);
        }

        public string GetStack()
        {
            return m_Stack;
        }
    }
}
