namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxAbstractSqlActionDialog{
  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent(){
   this.gbPlace = new System.Windows.Forms.GroupBox();
   this.rbScript = new System.Windows.Forms.RadioButton();
   this.rbFile = new System.Windows.Forms.RadioButton();
   this.lbSql = new System.Windows.Forms.Label();
   this.llValidateSql = new System.Windows.Forms.LinkLabel();
   this.rtSql = new System.Windows.Forms.RichTextBox();
   this.lbFileName = new System.Windows.Forms.Label();
   this.edFileName = new System.Windows.Forms.TextBox();
   this.btBrowse = new System.Windows.Forms.Button();
   this.tpMain.SuspendLayout();
   this.gbPlace.SuspendLayout();
   this.SuspendLayout();
   // 
   // tpMain
   // 
   this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.gbPlace,
    this.lbSql,
    this.llValidateSql,
    this.rtSql,
    this.lbFileName,
    this.edFileName,
    this.btBrowse});
   // 
   // gbPlace
   // 
   this.gbPlace.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.rbScript,
    this.rbFile});
   this.gbPlace.Location = new System.Drawing.Point(232, 124);
   this.gbPlace.Name = "gbPlace";
   this.gbPlace.Size = new System.Drawing.Size(107, 45);
   this.gbPlace.TabIndex = 6;
   this.gbPlace.TabStop = false;
   this.gbPlace.Text = "SQL from";
   // 
   // rbScript
   // 
   this.rbScript.Location = new System.Drawing.Point(8, 18);
   this.rbScript.Name = "rbScript";
   this.rbScript.Size = new System.Drawing.Size(52, 20);
   this.rbScript.TabIndex = 0;
   this.rbScript.Text = "Script";
   this.rbScript.CheckedChanged += new System.EventHandler(this.rbScript_CheckedChanged);
   // 
   // rbFile
   // 
   this.rbFile.Location = new System.Drawing.Point(62, 18);
   this.rbFile.Name = "rbFile";
   this.rbFile.Size = new System.Drawing.Size(40, 20);
   this.rbFile.TabIndex = 1;
   this.rbFile.Text = "File";
   // 
   // lbSql
   // 
   this.lbSql.AutoSize = true;
   this.lbSql.Location = new System.Drawing.Point(10, 176);
   this.lbSql.Name = "lbSql";
   this.lbSql.Size = new System.Drawing.Size(28, 13);
   this.lbSql.TabIndex = 7;
   this.lbSql.Text = "SQL";
   // 
   // llValidateSql
   // 
   this.llValidateSql.ActiveLinkColor = System.Drawing.Color.Blue;
   this.llValidateSql.AutoSize = true;
   this.llValidateSql.Location = new System.Drawing.Point(294, 176);
   this.llValidateSql.Name = "llValidateSql";
   this.llValidateSql.Size = new System.Drawing.Size(45, 13);
   this.llValidateSql.TabIndex = 9;
   this.llValidateSql.TabStop = true;
   this.llValidateSql.Text = "Validate";
   this.llValidateSql.VisitedLinkColor = System.Drawing.Color.Blue;
   this.llValidateSql.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llValidateSql_LinkClicked);
   // 
   // rtSql
   // 
   this.rtSql.DetectUrls = false;
   this.rtSql.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
   this.rtSql.Location = new System.Drawing.Point(10, 192);
   this.rtSql.Name = "rtSql";
   this.rtSql.Size = new System.Drawing.Size(329, 160);
   this.rtSql.TabIndex = 8;
   this.rtSql.Text = "";
   this.rtSql.WordWrap = false;
   // 
   // lbFileName
   // 
   this.lbFileName.AutoSize = true;
   this.lbFileName.Location = new System.Drawing.Point(10, 360);
   this.lbFileName.Name = "lbFileName";
   this.lbFileName.Size = new System.Drawing.Size(75, 13);
   this.lbFileName.TabIndex = 10;
   this.lbFileName.Text = "SQL Script File";
   // 
   // edFileName
   // 
   this.edFileName.Location = new System.Drawing.Point(10, 376);
   this.edFileName.Name = "edFileName";
   this.edFileName.Size = new System.Drawing.Size(272, 20);
   this.edFileName.TabIndex = 11;
   this.edFileName.Text = "";
   // 
   // btBrowse
   // 
   this.btBrowse.Location = new System.Drawing.Point(288, 375);
   this.btBrowse.Name = "btBrowse";
   this.btBrowse.Size = new System.Drawing.Size(51, 23);
   this.btBrowse.TabIndex = 12;
   this.btBrowse.Text = "Browse...";
   this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
   // 
   // CxAbstractSqlActionDialog
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.ClientSize = new System.Drawing.Size(357, 488);
   this.Name = "CxAbstractSqlActionDialog";
   this.Text = "CxAbstractSqlActionDialog";
   this.tpMain.ResumeLayout(false);
   this.gbPlace.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion
 }
}
