namespace DalvoTra.EtlFlowDesigner {
  partial class CxFindDialog {
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.pnRight = new System.Windows.Forms.Panel();
      this.btNavigate = new System.Windows.Forms.Button();
      this.btEdit = new System.Windows.Forms.Button();
      this.btClose = new System.Windows.Forms.Button();
      this.pbCorner = new System.Windows.Forms.PictureBox();
      this.pnMain = new System.Windows.Forms.Panel();
      this.lbFindAction = new System.Windows.Forms.Label();
      this.edFindAction = new System.Windows.Forms.TextBox();
      this.lbAllActions = new System.Windows.Forms.Label();
      this.lxAllActions = new System.Windows.Forms.ListBox();
      this.pnRight.SuspendLayout();
      this.pnMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnRight
      // 
      this.pnRight.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.btNavigate,
                                                                          this.btEdit,
                                                                          this.btClose,
                                                                          this.pbCorner});
      this.pnRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.pnRight.Location = new System.Drawing.Point(277, 0);
      this.pnRight.Name = "pnRight";
      this.pnRight.Size = new System.Drawing.Size(95, 286);
      this.pnRight.TabIndex = 1;
      // 
      // btNavigate
      // 
      this.btNavigate.Location = new System.Drawing.Point(10, 26);
      this.btNavigate.Name = "btNavigate";
      this.btNavigate.TabIndex = 0;
      this.btNavigate.Text = "Navigate";
      this.btNavigate.Click += new System.EventHandler(this.btNavigate_Click);
      // 
      // btEdit
      // 
      this.btEdit.Location = new System.Drawing.Point(10, 56);
      this.btEdit.Name = "btEdit";
      this.btEdit.TabIndex = 1;
      this.btEdit.Text = "Edit...";
      this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
      // 
      // btClose
      // 
      this.btClose.Location = new System.Drawing.Point(10, 86);
      this.btClose.Name = "btClose";
      this.btClose.TabIndex = 2;
      this.btClose.Text = "Close";
      this.btClose.Click += new System.EventHandler(this.btClose_Click);
      // 
      // pbCorner
      // 
      this.pbCorner.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
      this.pbCorner.Location = new System.Drawing.Point(79, 270);
      this.pbCorner.Name = "pbCorner";
      this.pbCorner.Size = new System.Drawing.Size(16, 16);
      this.pbCorner.TabIndex = 3;
      this.pbCorner.TabStop = false;
      // 
      // pnMain
      // 
      this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                         this.lbFindAction,
                                                                         this.edFindAction,
                                                                         this.lbAllActions,
                                                                         this.lxAllActions});
      this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnMain.Name = "pnMain";
      this.pnMain.Size = new System.Drawing.Size(277, 286);
      this.pnMain.TabIndex = 0;
      // 
      // lbFindAction
      // 
      this.lbFindAction.AutoSize = true;
      this.lbFindAction.Location = new System.Drawing.Point(10, 10);
      this.lbFindAction.Name = "lbFindAction";
      this.lbFindAction.Size = new System.Drawing.Size(62, 13);
      this.lbFindAction.TabIndex = 0;
      this.lbFindAction.Text = "Find action:";
      // 
      // edFindAction
      // 
      this.edFindAction.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right);
      this.edFindAction.Location = new System.Drawing.Point(10, 27);
      this.edFindAction.Name = "edFindAction";
      this.edFindAction.Size = new System.Drawing.Size(257, 20);
      this.edFindAction.TabIndex = 1;
      this.edFindAction.Text = "";
      this.edFindAction.TextChanged += new System.EventHandler(this.edFindAction_TextChanged);
      // 
      // lbAllActions
      // 
      this.lbAllActions.AutoSize = true;
      this.lbAllActions.Location = new System.Drawing.Point(10, 56);
      this.lbAllActions.Name = "lbAllActions";
      this.lbAllActions.Size = new System.Drawing.Size(58, 13);
      this.lbAllActions.TabIndex = 2;
      this.lbAllActions.Text = "All actions:";
      // 
      // lxAllActions
      // 
      this.lxAllActions.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right);
      this.lxAllActions.IntegralHeight = false;
      this.lxAllActions.Location = new System.Drawing.Point(10, 73);
      this.lxAllActions.Name = "lxAllActions";
      this.lxAllActions.Size = new System.Drawing.Size(257, 203);
      this.lxAllActions.TabIndex = 3;
      this.lxAllActions.SelectedIndexChanged += new System.EventHandler(this.lxAllActions_SelectedIndexChanged);
      // 
      // CxFindDialog
      // 
      this.AcceptButton = this.btNavigate;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.btClose;
      this.ClientSize = new System.Drawing.Size(372, 286);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.pnMain,
                                                                  this.pnRight});
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CxFindDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Find Action";
      this.pnRight.ResumeLayout(false);
      this.pnMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
