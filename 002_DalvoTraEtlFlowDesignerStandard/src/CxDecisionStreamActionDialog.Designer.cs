namespace DalvoTra.EtlFlowDesigner._Standard{
 public partial class CxDecisionStreamActionDialog{
  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent(){
   this.components = new System.ComponentModel.Container();
   this.gbObjectType = new System.Windows.Forms.GroupBox();
   this.rbFactBuild = new System.Windows.Forms.RadioButton();
   this.rbDimBuild = new System.Windows.Forms.RadioButton();
   this.rbJobStream = new System.Windows.Forms.RadioButton();
   this.gbPlace = new System.Windows.Forms.GroupBox();
   this.rbFromCatalog = new System.Windows.Forms.RadioButton();
   this.rbFromFile = new System.Windows.Forms.RadioButton();
   this.pnCatalog = new System.Windows.Forms.Panel();
   this.lbObjectName = new System.Windows.Forms.Label();
   this.cbObjectName = new System.Windows.Forms.ComboBox();
   this.pnFile = new System.Windows.Forms.Panel();
   this.lbBuildFileName = new System.Windows.Forms.Label();
   this.edBuildFileName = new System.Windows.Forms.TextBox();
   this.btBrowseForBuildFile = new System.Windows.Forms.Button();
   this.lbRefFileName = new System.Windows.Forms.Label();
   this.edRefFileName = new System.Windows.Forms.TextBox();
   this.btBrowseForRefFile = new System.Windows.Forms.Button();
   this.lbOptions = new System.Windows.Forms.Label();
   this.edOptions = new System.Windows.Forms.TextBox();
   this.btValidate = new System.Windows.Forms.Button();
   this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
   this.tpMain.SuspendLayout();
   this.gbObjectType.SuspendLayout();
   this.gbPlace.SuspendLayout();
   this.pnCatalog.SuspendLayout();
   this.pnFile.SuspendLayout();
   this.SuspendLayout();
   // 
   // tpMain
   // 
   this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.gbObjectType,
    this.gbPlace,
    this.pnCatalog,
    this.pnFile,
    this.lbOptions,
    this.edOptions,
    this.btValidate});
   // 
   // cbConnection
   // 
   this.cbConnection.SelectedItemChanged += new System.EventHandler(this.cbConnection_SelectedIndexChanged);
   // 
   // gbObjectType
   // 
   this.gbObjectType.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.rbFactBuild,
    this.rbDimBuild,
    this.rbJobStream});
   this.gbObjectType.Location = new System.Drawing.Point(10, 174);
   this.gbObjectType.Name = "gbObjectType";
   this.gbObjectType.Size = new System.Drawing.Size(160, 86);
   this.gbObjectType.TabIndex = 6;
   this.gbObjectType.TabStop = false;
   this.gbObjectType.Text = "Object Type";
   // 
   // rbFactBuild
   // 
   this.rbFactBuild.Location = new System.Drawing.Point(8, 16);
   this.rbFactBuild.Name = "rbFactBuild";
   this.rbFactBuild.Size = new System.Drawing.Size(140, 20);
   this.rbFactBuild.TabIndex = 0;
   this.rbFactBuild.Text = "Fact Build";
   this.rbFactBuild.CheckedChanged += new System.EventHandler(this.ObjectType_CheckedChanged);
   // 
   // rbDimBuild
   // 
   this.rbDimBuild.Location = new System.Drawing.Point(8, 38);
   this.rbDimBuild.Name = "rbDimBuild";
   this.rbDimBuild.Size = new System.Drawing.Size(140, 20);
   this.rbDimBuild.TabIndex = 1;
   this.rbDimBuild.Text = "Dimension Build";
   this.rbDimBuild.CheckedChanged += new System.EventHandler(this.ObjectType_CheckedChanged);
   // 
   // rbJobStream
   // 
   this.rbJobStream.Location = new System.Drawing.Point(8, 60);
   this.rbJobStream.Name = "rbJobStream";
   this.rbJobStream.Size = new System.Drawing.Size(140, 20);
   this.rbJobStream.TabIndex = 2;
   this.rbJobStream.Text = "Job Stream";
   this.rbJobStream.CheckedChanged += new System.EventHandler(this.ObjectType_CheckedChanged);
   // 
   // gbPlace
   // 
   this.gbPlace.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.rbFromCatalog,
    this.rbFromFile});
   this.gbPlace.Location = new System.Drawing.Point(179, 174);
   this.gbPlace.Name = "gbPlace";
   this.gbPlace.Size = new System.Drawing.Size(160, 86);
   this.gbPlace.TabIndex = 7;
   this.gbPlace.TabStop = false;
   this.gbPlace.Text = "Take From";
   // 
   // rbFromCatalog
   // 
   this.rbFromCatalog.Location = new System.Drawing.Point(8, 16);
   this.rbFromCatalog.Name = "rbFromCatalog";
   this.rbFromCatalog.Size = new System.Drawing.Size(140, 20);
   this.rbFromCatalog.TabIndex = 0;
   this.rbFromCatalog.Text = "Catalog";
   this.rbFromCatalog.CheckedChanged += new System.EventHandler(this.Place_CheckedChanged);
   // 
   // rbFromFile
   // 
   this.rbFromFile.Location = new System.Drawing.Point(8, 38);
   this.rbFromFile.Name = "rbFromFile";
   this.rbFromFile.Size = new System.Drawing.Size(140, 20);
   this.rbFromFile.TabIndex = 1;
   this.rbFromFile.Text = "Build file";
   this.rbFromFile.CheckedChanged += new System.EventHandler(this.Place_CheckedChanged);
   // 
   // pnCatalog
   // 
   this.pnCatalog.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.lbObjectName,
    this.cbObjectName});
   this.pnCatalog.Location = new System.Drawing.Point(10, 266);
   this.pnCatalog.Name = "pnCatalog";
   this.pnCatalog.Size = new System.Drawing.Size(329, 40);
   this.pnCatalog.TabIndex = 8;
   // 
   // lbObjectName
   // 
   this.lbObjectName.AutoSize = true;
   this.lbObjectName.Location = new System.Drawing.Point(0, 0);
   this.lbObjectName.Name = "lbObjectName";
   this.lbObjectName.Size = new System.Drawing.Size(69, 13);
   this.lbObjectName.TabIndex = 0;
   this.lbObjectName.Text = "Object Name";
   // 
   // cbObjectName
   // 
   this.cbObjectName.Location = new System.Drawing.Point(0, 16);
   this.cbObjectName.Name = "cbObjectName";
   this.cbObjectName.Size = new System.Drawing.Size(329, 21);
   this.cbObjectName.TabIndex = 1;
   // 
   // pnFile
   // 
   this.pnFile.Controls.AddRange(new System.Windows.Forms.Control[] {
    this.lbBuildFileName,
    this.edBuildFileName,
    this.btBrowseForBuildFile,
    this.lbRefFileName,
    this.edRefFileName,
    this.btBrowseForRefFile});
   this.pnFile.Location = new System.Drawing.Point(10, 310);
   this.pnFile.Name = "pnFile";
   this.pnFile.Size = new System.Drawing.Size(329, 82);
   this.pnFile.TabIndex = 9;
   // 
   // lbBuildFileName
   // 
   this.lbBuildFileName.AutoSize = true;
   this.lbBuildFileName.Location = new System.Drawing.Point(0, 0);
   this.lbBuildFileName.Name = "lbBuildFileName";
   this.lbBuildFileName.Size = new System.Drawing.Size(52, 13);
   this.lbBuildFileName.TabIndex = 0;
   this.lbBuildFileName.Text = "Build File";
   // 
   // edBuildFileName
   // 
   this.edBuildFileName.Location = new System.Drawing.Point(0, 16);
   this.edBuildFileName.Name = "edBuildFileName";
   this.edBuildFileName.Size = new System.Drawing.Size(272, 20);
   this.edBuildFileName.TabIndex = 1;
   this.edBuildFileName.Text = "";
   // 
   // btBrowseForBuildFile
   // 
   this.btBrowseForBuildFile.Location = new System.Drawing.Point(278, 15);
   this.btBrowseForBuildFile.Name = "btBrowseForBuildFile";
   this.btBrowseForBuildFile.Size = new System.Drawing.Size(51, 23);
   this.btBrowseForBuildFile.TabIndex = 2;
   this.btBrowseForBuildFile.Text = "Browse...";
   this.btBrowseForBuildFile.Click += new System.EventHandler(this.btBrowseForBuildFile_Click);
   // 
   // lbRefFileName
   // 
   this.lbRefFileName.AutoSize = true;
   this.lbRefFileName.Location = new System.Drawing.Point(0, 42);
   this.lbRefFileName.Name = "lbRefFileName";
   this.lbRefFileName.Size = new System.Drawing.Size(77, 13);
   this.lbRefFileName.TabIndex = 3;
   this.lbRefFileName.Text = "Reference File";
   // 
   // edRefFileName
   // 
   this.edRefFileName.Location = new System.Drawing.Point(0, 58);
   this.edRefFileName.Name = "edRefFileName";
   this.edRefFileName.Size = new System.Drawing.Size(272, 20);
   this.edRefFileName.TabIndex = 4;
   this.edRefFileName.Text = "";
   // 
   // btBrowseForRefFile
   // 
   this.btBrowseForRefFile.Location = new System.Drawing.Point(278, 57);
   this.btBrowseForRefFile.Name = "btBrowseForRefFile";
   this.btBrowseForRefFile.Size = new System.Drawing.Size(51, 23);
   this.btBrowseForRefFile.TabIndex = 5;
   this.btBrowseForRefFile.Text = "Browse...";
   this.btBrowseForRefFile.Click += new System.EventHandler(this.btBrowseForRefFile_Click);
   // 
   // lbOptions
   // 
   this.lbOptions.AutoSize = true;
   this.lbOptions.Location = new System.Drawing.Point(10, 398);
   this.lbOptions.Name = "lbOptions";
   this.lbOptions.Size = new System.Drawing.Size(43, 13);
   this.lbOptions.TabIndex = 10;
   this.lbOptions.Text = "Options";
   // 
   // edOptions
   // 
   this.edOptions.Location = new System.Drawing.Point(10, 414);
   this.edOptions.Name = "edOptions";
   this.edOptions.Size = new System.Drawing.Size(329, 20);
   this.edOptions.TabIndex = 11;
   this.edOptions.Text = "";
   // 
   // btValidate
   // 
   this.btValidate.Location = new System.Drawing.Point(264, 442);
   this.btValidate.Name = "btValidate";
   this.btValidate.Size = new System.Drawing.Size(75, 23);
   this.btValidate.TabIndex = 12;
   this.btValidate.Text = "Validate";
   this.btValidate.Click += new System.EventHandler(this.btValidate_Click);
   // 
   // CxDecisionStreamActionDialog
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.ClientSize = new System.Drawing.Size(357, 540);
   this.Name = "CxDecisionStreamActionDialog";
   this.Text = "CxDecisionStreamActionDialog";
   this.tpMain.ResumeLayout(false);
   this.gbObjectType.ResumeLayout(false);
   this.gbPlace.ResumeLayout(false);
   this.pnCatalog.ResumeLayout(false);
   this.pnFile.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion
 }
}
