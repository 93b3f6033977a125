namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxDts2ActionDialog{
  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent(){
   this.lbPackageFileName = new System.Windows.Forms.Label();
   this.edPackageFileName = new System.Windows.Forms.TextBox();
   this.btBrowse = new System.Windows.Forms.Button();
   this.lbPrefix = new System.Windows.Forms.Label();
   this.edPrefix = new System.Windows.Forms.TextBox();
   this.tpMain.SuspendLayout();
   this.SuspendLayout();
   // 
   // tpMain
   // 
   this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.lbPackageFileName,
    this.edPackageFileName,
    this.btBrowse,
    this.lbPrefix,
    this.edPrefix});
   // 
   // lbPackageFileName
   // 
   this.lbPackageFileName.AutoSize = true;
   this.lbPackageFileName.Location = new System.Drawing.Point(10, 130);
   this.lbPackageFileName.Name = "lbPackageFileName";
   this.lbPackageFileName.Size = new System.Drawing.Size(91, 13);
   this.lbPackageFileName.TabIndex = 4;
   this.lbPackageFileName.Text = "DTS Package File";
   // 
   // edPackageFileName
   // 
   this.edPackageFileName.Location = new System.Drawing.Point(10, 146);
   this.edPackageFileName.Name = "edPackageFileName";
   this.edPackageFileName.Size = new System.Drawing.Size(272, 20);
   this.edPackageFileName.TabIndex = 5;
   this.edPackageFileName.Text = "";
   // 
   // btBrowse
   // 
   this.btBrowse.Location = new System.Drawing.Point(288, 145);
   this.btBrowse.Name = "btBrowse";
   this.btBrowse.Size = new System.Drawing.Size(51, 23);
   this.btBrowse.TabIndex = 6;
   this.btBrowse.Text = "Browse...";
   this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
   // 
   // lbPrefix
   // 
   this.lbPrefix.AutoSize = true;
   this.lbPrefix.Location = new System.Drawing.Point(10, 174);
   this.lbPrefix.Name = "lbPrefix";
   this.lbPrefix.Size = new System.Drawing.Size(33, 13);
   this.lbPrefix.TabIndex = 7;
   this.lbPrefix.Text = "Prefix";
   // 
   // edPrefix
   // 
   this.edPrefix.Location = new System.Drawing.Point(10, 190);
   this.edPrefix.Name = "edPrefix";
   this.edPrefix.Size = new System.Drawing.Size(329, 20);
   this.edPrefix.TabIndex = 8;
   this.edPrefix.Text = "";
   // 
   // CxDts2ActionDialog
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.Name = "CxDts2ActionDialog";
   this.Text = "CxDts2ActionDialog";
   this.tpMain.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion
 }
}
