/*
 * Validation error for an empty required control; the message starts with its caption, and the
 * control is kept for focusing.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExMandatoryViolationException : ExValidationException
    {
        public ExMandatoryViolationException(System.Windows.Forms.Control control) : base(CxUtils.FindControlCaption(control) + " could not be empty.", control)
        {
            
        }
    }
}
