/*
 * Defines a callback that takes a property name and returns a bool.
 */
namespace DalvoTra.EtlFlowDesigner
{
    public delegate bool DxIsPropertyApplicableDelegate(string name);
}
