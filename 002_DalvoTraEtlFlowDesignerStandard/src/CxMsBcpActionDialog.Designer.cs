namespace DalvoTra.EtlFlowDesigner._Standard {
	public partial class CxMsBcpActionDialog {
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.gbDirection = new System.Windows.Forms.GroupBox();
			this.rbExport = new System.Windows.Forms.RadioButton();
			this.rbImport = new System.Windows.Forms.RadioButton();
			this.lbQuery = new System.Windows.Forms.Label();
			this.llValidateSql = new System.Windows.Forms.LinkLabel();
			this.rtQuery = new System.Windows.Forms.RichTextBox();
			this.lbFileName = new System.Windows.Forms.Label();
			this.edFile = new System.Windows.Forms.TextBox();
			this.btBrowseFile = new System.Windows.Forms.Button();
			this.lbFormatFile = new System.Windows.Forms.Label();
			this.edFormatFile = new System.Windows.Forms.TextBox();
			this.btBrowseFmtFile = new System.Windows.Forms.Button();
			this.lbOptions = new System.Windows.Forms.Label();
			this.rtOptions = new System.Windows.Forms.RichTextBox();
			this.tpMain.SuspendLayout();
			this.gbDirection.SuspendLayout();
			this.SuspendLayout();
			// 
			// tpMain
			// 
			this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gbDirection,
				this.lbQuery,
				this.llValidateSql,
				this.rtQuery,
				this.lbFileName,
				this.edFile,
				this.btBrowseFile,
				this.lbFormatFile,
				this.edFormatFile,
				this.btBrowseFmtFile,
				this.lbOptions,
				this.rtOptions});
			// 
			// gbDirection
			// 
			this.gbDirection.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.rbExport,
				this.rbImport});
			this.gbDirection.Location = new System.Drawing.Point(10, 174);
			this.gbDirection.Name = "gbDirection";
			this.gbDirection.Size = new System.Drawing.Size(329, 44);
			this.gbDirection.TabIndex = 6;
			this.gbDirection.TabStop = false;
			this.gbDirection.Text = "Direction";
			// 
			// rbExport
			// 
			this.rbExport.Location = new System.Drawing.Point(8, 16);
			this.rbExport.Name = "rbExport";
			this.rbExport.Size = new System.Drawing.Size(150, 20);
			this.rbExport.TabIndex = 0;
			this.rbExport.Text = "Export (query to file)";
			this.rbExport.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// rbImport
			// 
			this.rbImport.Location = new System.Drawing.Point(166, 16);
			this.rbImport.Name = "rbImport";
			this.rbImport.Size = new System.Drawing.Size(150, 20);
			this.rbImport.TabIndex = 1;
			this.rbImport.Text = "Import (file to table)";
			this.rbImport.CheckedChanged += new System.EventHandler(this.Direction_CheckedChanged);
			// 
			// lbQuery
			// 
			this.lbQuery.AutoSize = true;
			this.lbQuery.Location = new System.Drawing.Point(10, 224);
			this.lbQuery.Name = "lbQuery";
			this.lbQuery.Size = new System.Drawing.Size(35, 13);
			this.lbQuery.TabIndex = 7;
			this.lbQuery.Text = "Query";
			// 
			// llValidateSql
			// 
			this.llValidateSql.ActiveLinkColor = System.Drawing.Color.Blue;
			this.llValidateSql.AutoSize = true;
			this.llValidateSql.Location = new System.Drawing.Point(294, 224);
			this.llValidateSql.Name = "llValidateSql";
			this.llValidateSql.Size = new System.Drawing.Size(45, 13);
			this.llValidateSql.TabIndex = 9;
			this.llValidateSql.TabStop = true;
			this.llValidateSql.Text = "Validate";
			this.llValidateSql.VisitedLinkColor = System.Drawing.Color.Blue;
			this.llValidateSql.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llValidateSql_LinkClicked);
			// 
			// rtQuery
			// 
			this.rtQuery.DetectUrls = false;
			this.rtQuery.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.rtQuery.Location = new System.Drawing.Point(10, 240);
			this.rtQuery.Name = "rtQuery";
			this.rtQuery.Size = new System.Drawing.Size(329, 60);
			this.rtQuery.TabIndex = 8;
			this.rtQuery.Text = "";
			this.rtQuery.WordWrap = false;
			// 
			// lbFileName
			// 
			this.lbFileName.AutoSize = true;
			this.lbFileName.Location = new System.Drawing.Point(10, 308);
			this.lbFileName.Name = "lbFileName";
			this.lbFileName.Size = new System.Drawing.Size(49, 13);
			this.lbFileName.TabIndex = 10;
			this.lbFileName.Text = "Data File";
			// 
			// edFile
			// 
			this.edFile.Location = new System.Drawing.Point(10, 324);
			this.edFile.Name = "edFile";
			this.edFile.Size = new System.Drawing.Size(272, 20);
			this.edFile.TabIndex = 11;
			this.edFile.Text = "";
			// 
			// btBrowseFile
			// 
			this.btBrowseFile.Location = new System.Drawing.Point(288, 323);
			this.btBrowseFile.Name = "btBrowseFile";
			this.btBrowseFile.Size = new System.Drawing.Size(51, 23);
			this.btBrowseFile.TabIndex = 12;
			this.btBrowseFile.Text = "Browse...";
			this.btBrowseFile.Click += new System.EventHandler(this.btBrowseFile_Click);
			// 
			// lbFormatFile
			// 
			this.lbFormatFile.AutoSize = true;
			this.lbFormatFile.Location = new System.Drawing.Point(10, 352);
			this.lbFormatFile.Name = "lbFormatFile";
			this.lbFormatFile.Size = new System.Drawing.Size(58, 13);
			this.lbFormatFile.TabIndex = 13;
			this.lbFormatFile.Text = "Format File";
			// 
			// edFormatFile
			// 
			this.edFormatFile.Location = new System.Drawing.Point(10, 368);
			this.edFormatFile.Name = "edFormatFile";
			this.edFormatFile.Size = new System.Drawing.Size(272, 20);
			this.edFormatFile.TabIndex = 14;
			this.edFormatFile.Text = "";
			// 
			// btBrowseFmtFile
			// 
			this.btBrowseFmtFile.Location = new System.Drawing.Point(288, 367);
			this.btBrowseFmtFile.Name = "btBrowseFmtFile";
			this.btBrowseFmtFile.Size = new System.Drawing.Size(51, 23);
			this.btBrowseFmtFile.TabIndex = 15;
			this.btBrowseFmtFile.Text = "Browse...";
			this.btBrowseFmtFile.Click += new System.EventHandler(this.btBrowseFmtFile_Click);
			// 
			// lbOptions
			// 
			this.lbOptions.AutoSize = true;
			this.lbOptions.Location = new System.Drawing.Point(10, 396);
			this.lbOptions.Name = "lbOptions";
			this.lbOptions.Size = new System.Drawing.Size(43, 13);
			this.lbOptions.TabIndex = 16;
			this.lbOptions.Text = "Options";
			// 
			// rtOptions
			// 
			this.rtOptions.DetectUrls = false;
			this.rtOptions.Location = new System.Drawing.Point(10, 412);
			this.rtOptions.Name = "rtOptions";
			this.rtOptions.Size = new System.Drawing.Size(329, 40);
			this.rtOptions.TabIndex = 17;
			this.rtOptions.Text = "";
			// 
			// CxMsBcpActionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(357, 528);
			this.Name = "CxMsBcpActionDialog";
			this.Text = "CxMsBcpActionDialog";
			this.tpMain.ResumeLayout(false);
			this.gbDirection.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
