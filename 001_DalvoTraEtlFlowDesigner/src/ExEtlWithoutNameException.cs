/*
 * Planned error raised when an ETL without a name is saved; its message is fixed.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public class ExEtlWithoutNameException : ExPlannedException
    {
        public ExEtlWithoutNameException() : base("Cannot save ETL without name. \nThe file has not been saved.")
        {

        }
    }
}
