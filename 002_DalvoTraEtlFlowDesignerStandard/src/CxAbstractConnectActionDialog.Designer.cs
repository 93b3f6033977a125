namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxAbstractConnectActionDialog{
  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent(){
   this.lbConnection = new System.Windows.Forms.Label();
   this.cbConnection = new DevExpress.XtraEditors.ComboBox();
   this.tpMain.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.cbConnection)).BeginInit();
   this.SuspendLayout();
   // 
   // tpMain
   // 
   this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.lbConnection,
    this.cbConnection});
   // 
   // lbConnection
   // 
   this.lbConnection.AutoSize = true;
   this.lbConnection.Location = new System.Drawing.Point(10, 130);
   this.lbConnection.Name = "lbConnection";
   this.lbConnection.Size = new System.Drawing.Size(61, 13);
   this.lbConnection.TabIndex = 4;
   this.lbConnection.Text = "Connection";
   // 
   // cbConnection
   // 
   this.cbConnection.Location = new System.Drawing.Point(10, 146);
   this.cbConnection.Name = "cbConnection";
   this.cbConnection.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
   this.cbConnection.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus));
   this.cbConnection.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis));
   this.cbConnection.Properties.CycleOnDblClick = false;
   this.cbConnection.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
   this.cbConnection.Properties.ShowPopupShadow = false;
   this.cbConnection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
   this.cbConnection.Size = new System.Drawing.Size(329, 21);
   this.cbConnection.TabIndex = 5;
   // 
   // CxAbstractConnectActionDialog
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.Name = "CxAbstractConnectActionDialog";
   this.Text = "CxAbstractConnectActionDialog";
   this.tpMain.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.cbConnection)).EndInit();
   this.ResumeLayout(false);
  }
  #endregion
 }
}
