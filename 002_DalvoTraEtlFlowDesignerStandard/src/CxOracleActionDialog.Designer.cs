namespace DalvoTra.EtlFlowDesigner._Standard
{
  public partial class CxOracleActionDialog
  {
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.cxIsProfilerActive = new System.Windows.Forms.CheckBox();
      this.tpMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // tpMain
      // 
      this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.cxIsProfilerActive});
      // 
      // cxIsProfilerActive
      // 
      this.cxIsProfilerActive.Location = new System.Drawing.Point(10, 404);
      this.cxIsProfilerActive.Name = "cxIsProfilerActive";
      this.cxIsProfilerActive.Size = new System.Drawing.Size(200, 20);
      this.cxIsProfilerActive.TabIndex = 13;
      this.cxIsProfilerActive.Text = "Run with Oracle profiler";
      // 
      // CxOracleActionDialog
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(357, 516);
      this.Name = "CxOracleActionDialog";
      this.Text = "CxOracleActionDialog";
      this.tpMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
