/*
 * Defines a void callback signature taking one Windows Forms Control argument.
 */
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
    public delegate void DxLoadDataDelegate(Control dataPresentationControl);
}
