/*
 * Pairs a stored value with a display text, and ToString returns the description, so a control
 * that shows items by ToString displays the text while the value stays reachable. Both fields
 * start as empty strings.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class CxValueDescription
    {
        protected string m_Value = "";
        protected string m_Description = "";

        public CxValueDescription(string value, string description)
        {
            Value = value;
            Description = description;
        }

        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
