/*
 * Validation error for a duplicate value that names the entity, the value and the control's
 * caption.
 */
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
    public class ExUniquenessViolationException : ExValidationException
    {
        protected string m_EntityName;
        protected string m_Value;

        /// <summary>
        /// The caption comes from the control's form, which must be a CxBaseForm. Entity
        /// Connection, value Main and caption Name give "Connection with the "Main" Name already
        /// exists.".
        /// </summary>
        public ExUniquenessViolationException(string entityName, string value, Control control) : 
                                        base(entityName + " with the \"" + value + "\" " + ((CxBaseForm)control.FindForm()).FindCaption(control) + " already exists.", control)
        {
            m_EntityName = entityName;
            m_Value = value;
        }

        protected string EntityName
        {
            get{return m_EntityName;}
        }

        protected string Value
        {
            get{return m_Value;}
        }
    }
}
