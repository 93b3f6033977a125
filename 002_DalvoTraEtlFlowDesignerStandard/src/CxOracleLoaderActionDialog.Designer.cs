namespace DalvoTra.EtlFlowDesigner._Standard
{
  public partial class CxOracleLoaderActionDialog
  {
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lbControlFile = new System.Windows.Forms.Label();
      this.edControlFile = new System.Windows.Forms.TextBox();
      this.btBrowseControlFile = new System.Windows.Forms.Button();
      this.lbDataFile = new System.Windows.Forms.Label();
      this.edDataFile = new System.Windows.Forms.TextBox();
      this.btBrowseDataFile = new System.Windows.Forms.Button();
      this.lbOptions = new System.Windows.Forms.Label();
      this.rtOptions = new System.Windows.Forms.RichTextBox();
      this.tpMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // tpMain
      // 
      this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.lbControlFile,
        this.edControlFile,
        this.btBrowseControlFile,
        this.lbDataFile,
        this.edDataFile,
        this.btBrowseDataFile,
        this.lbOptions,
        this.rtOptions});
      // 
      // lbControlFile
      // 
      this.lbControlFile.AutoSize = true;
      this.lbControlFile.Location = new System.Drawing.Point(10, 174);
      this.lbControlFile.Name = "lbControlFile";
      this.lbControlFile.Size = new System.Drawing.Size(59, 13);
      this.lbControlFile.TabIndex = 6;
      this.lbControlFile.Text = "Control File";
      // 
      // edControlFile
      // 
      this.edControlFile.Location = new System.Drawing.Point(10, 190);
      this.edControlFile.Name = "edControlFile";
      this.edControlFile.Size = new System.Drawing.Size(272, 20);
      this.edControlFile.TabIndex = 7;
      this.edControlFile.Text = "";
      // 
      // btBrowseControlFile
      // 
      this.btBrowseControlFile.Location = new System.Drawing.Point(288, 189);
      this.btBrowseControlFile.Name = "btBrowseControlFile";
      this.btBrowseControlFile.Size = new System.Drawing.Size(51, 23);
      this.btBrowseControlFile.TabIndex = 8;
      this.btBrowseControlFile.Text = "Browse...";
      this.btBrowseControlFile.Click += new System.EventHandler(this.btBrowseControlFile_Click);
      // 
      // lbDataFile
      // 
      this.lbDataFile.AutoSize = true;
      this.lbDataFile.Location = new System.Drawing.Point(10, 218);
      this.lbDataFile.Name = "lbDataFile";
      this.lbDataFile.Size = new System.Drawing.Size(49, 13);
      this.lbDataFile.TabIndex = 9;
      this.lbDataFile.Text = "Data File";
      // 
      // edDataFile
      // 
      this.edDataFile.Location = new System.Drawing.Point(10, 234);
      this.edDataFile.Name = "edDataFile";
      this.edDataFile.Size = new System.Drawing.Size(272, 20);
      this.edDataFile.TabIndex = 10;
      this.edDataFile.Text = "";
      // 
      // btBrowseDataFile
      // 
      this.btBrowseDataFile.Location = new System.Drawing.Point(288, 233);
      this.btBrowseDataFile.Name = "btBrowseDataFile";
      this.btBrowseDataFile.Size = new System.Drawing.Size(51, 23);
      this.btBrowseDataFile.TabIndex = 11;
      this.btBrowseDataFile.Text = "Browse...";
      this.btBrowseDataFile.Click += new System.EventHandler(this.btBrowseDataFile_Click);
      // 
      // lbOptions
      // 
      this.lbOptions.AutoSize = true;
      this.lbOptions.Location = new System.Drawing.Point(10, 262);
      this.lbOptions.Name = "lbOptions";
      this.lbOptions.Size = new System.Drawing.Size(43, 13);
      this.lbOptions.TabIndex = 12;
      this.lbOptions.Text = "Options";
      // 
      // rtOptions
      // 
      this.rtOptions.DetectUrls = false;
      this.rtOptions.Location = new System.Drawing.Point(10, 278);
      this.rtOptions.Name = "rtOptions";
      this.rtOptions.Size = new System.Drawing.Size(329, 50);
      this.rtOptions.TabIndex = 13;
      this.rtOptions.Text = "";
      // 
      // CxOracleLoaderActionDialog
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(357, 404);
      this.Name = "CxOracleLoaderActionDialog";
      this.Text = "CxOracleLoaderActionDialog";
      this.tpMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
