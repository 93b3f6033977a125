/*
 * Validation error with a fixed mismatch message that keeps the control, so DoOnError can focus
 * it.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExPasswordMismatchException : ExValidationException
    {
        public ExPasswordMismatchException(System.Windows.Forms.Control control) : base("Passwords you entered mismatch", control)
        {
            
        }
    }
}
