/*
 * Defines a void callback signature that takes a single CxEtlView argument.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public delegate void CxEtlViewScaleChangedDelegate(CxEtlView etlView);
}
