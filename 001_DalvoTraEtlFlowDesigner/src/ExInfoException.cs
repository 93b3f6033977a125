/*
 * A planned exception whose Title comes from the constructor instead of the "Error" default.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExInfoException : ExPlannedException
    {
        protected string m_Title = "";

        public ExInfoException(string message, string title) : base(message)
        {
            m_Title = title;
        }

        protected override string GetTitle()
        {
            return m_Title;
        }
    }
}
