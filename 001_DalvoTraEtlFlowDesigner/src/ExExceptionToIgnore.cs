/*
 * Carries an empty message and has no fields or overrides of its own.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExExceptionToIgnore : ExException
    {
        public ExExceptionToIgnore() : base("")
        {
            
        }
    }
}
