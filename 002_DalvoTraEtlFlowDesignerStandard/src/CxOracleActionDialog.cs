/*
 * Editor form for an Oracle action: the monitored SQL action dialog plus a profiler check box,
 * with designer components freed on dispose.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner._Standard
{
  public partial class CxOracleActionDialog : CxMonitoredSqlActionDialog
  {
    private System.Windows.Forms.CheckBox cxIsProfilerActive;
    private System.ComponentModel.Container components = null;

    public CxOracleActionDialog()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
  }
}
