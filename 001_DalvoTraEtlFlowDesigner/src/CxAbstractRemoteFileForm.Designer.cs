namespace DalvoTra.EtlFlowDesigner
{
	partial class CxAbstractRemoteFileForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pbCorner = new System.Windows.Forms.PictureBox();
			this.btCancel = new System.Windows.Forms.Button();
			this.btFile = new System.Windows.Forms.Button();
			this.cbFilesMask = new DevExpress.XtraEditors.ComboBox();
			this.lbRemoteFilesType = new System.Windows.Forms.Label();
			this.pnLeft = new System.Windows.Forms.Panel();
			this.lbRemoteFile = new System.Windows.Forms.Label();
			this.edRemoteFile = new DevExpress.XtraEditors.ButtonEdit();
			this.lbConnectionName = new System.Windows.Forms.Label();
			this.cbConnectionName = new DevExpress.XtraEditors.ComboBox();
			this.lbRemoteDirectory = new System.Windows.Forms.Label();
			this.tvRemoteDirectories = new System.Windows.Forms.TreeView();
			this.lbRemoteFiles = new System.Windows.Forms.Label();
			this.tvRemoteFiles = new System.Windows.Forms.TreeView();
			this.ilFileSystem = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.pnLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbFilesMask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edRemoteFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.pbCorner,
																				 this.btCancel,
																				 this.btFile,
																				 this.cbFilesMask,
																				 this.lbRemoteFilesType});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 232);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(564, 40);
			this.panel1.TabIndex = 1;
			// 
			// pbCorner
			// 
			this.pbCorner.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.pbCorner.Location = new System.Drawing.Point(548, 24);
			this.pbCorner.Name = "pbCorner";
			this.pbCorner.Size = new System.Drawing.Size(16, 16);
			this.pbCorner.TabIndex = 4;
			this.pbCorner.TabStop = false;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(479, 8);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 3;
			this.btCancel.Text = "Cancel";
			// 
			// btFile
			// 
			this.btFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btFile.Location = new System.Drawing.Point(399, 8);
			this.btFile.Name = "btFile";
			this.btFile.TabIndex = 2;
			this.btFile.Text = "OK";
			this.btFile.Click += new System.EventHandler(this.btFile_Click);
			// 
			// cbFilesMask
			// 
			this.cbFilesMask.Location = new System.Drawing.Point(90, 9);
			this.cbFilesMask.Name = "cbFilesMask";
			this.cbFilesMask.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbFilesMask.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbFilesMask.Size = new System.Drawing.Size(290, 21);
			this.cbFilesMask.TabIndex = 1;
			this.cbFilesMask.SelectedItemChanged += new System.EventHandler(this.cbFilesMask_SelectedItemChanged);
			// 
			// lbRemoteFilesType
			// 
			this.lbRemoteFilesType.AutoSize = true;
			this.lbRemoteFilesType.Location = new System.Drawing.Point(10, 12);
			this.lbRemoteFilesType.Name = "lbRemoteFilesType";
			this.lbRemoteFilesType.Size = new System.Drawing.Size(70, 13);
			this.lbRemoteFilesType.TabIndex = 0;
			this.lbRemoteFilesType.Text = "Files of type:";
			// 
			// pnLeft
			// 
			this.pnLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.lbRemoteFile,
																				 this.edRemoteFile,
																				 this.lbConnectionName,
																				 this.cbConnectionName,
																				 this.lbRemoteDirectory,
																				 this.tvRemoteDirectories,
																				 this.lbRemoteFiles,
																				 this.tvRemoteFiles});
			this.pnLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnLeft.Name = "pnLeft";
			this.pnLeft.Size = new System.Drawing.Size(564, 232);
			this.pnLeft.TabIndex = 0;
			// 
			// lbRemoteFile
			// 
			this.lbRemoteFile.AutoSize = true;
			this.lbRemoteFile.Location = new System.Drawing.Point(10, 8);
			this.lbRemoteFile.Name = "lbRemoteFile";
			this.lbRemoteFile.Size = new System.Drawing.Size(54, 13);
			this.lbRemoteFile.TabIndex = 0;
			this.lbRemoteFile.Text = "File name:";
			// 
			// edRemoteFile
			// 
			this.edRemoteFile.Location = new System.Drawing.Point(10, 24);
			this.edRemoteFile.Name = "edRemoteFile";
			this.edRemoteFile.Size = new System.Drawing.Size(273, 21);
			this.edRemoteFile.TabIndex = 1;
			this.edRemoteFile.TextChanged += new System.EventHandler(this.edRemoteFile_TextChanged);
			// 
			// lbConnectionName
			// 
			this.lbConnectionName.AutoSize = true;
			this.lbConnectionName.Location = new System.Drawing.Point(293, 8);
			this.lbConnectionName.Name = "lbConnectionName";
			this.lbConnectionName.Size = new System.Drawing.Size(64, 13);
			this.lbConnectionName.TabIndex = 2;
			this.lbConnectionName.Text = "Connection:";
			// 
			// cbConnectionName
			// 
			this.cbConnectionName.Location = new System.Drawing.Point(293, 24);
			this.cbConnectionName.Name = "cbConnectionName";
			this.cbConnectionName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
																													 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
																													 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.cbConnectionName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbConnectionName.Size = new System.Drawing.Size(261, 21);
			this.cbConnectionName.TabIndex = 3;
			this.cbConnectionName.SelectedItemChanged += new System.EventHandler(this.cbConnectionName_SelectedItemChanged);
			// 
			// lbRemoteDirectory
			// 
			this.lbRemoteDirectory.AutoSize = true;
			this.lbRemoteDirectory.Location = new System.Drawing.Point(10, 54);
			this.lbRemoteDirectory.Name = "lbRemoteDirectory";
			this.lbRemoteDirectory.Size = new System.Drawing.Size(92, 13);
			this.lbRemoteDirectory.TabIndex = 4;
			this.lbRemoteDirectory.Text = "Remote directory:";
			// 
			// tvRemoteDirectories
			// 
			this.tvRemoteDirectories.HideSelection = false;
			this.tvRemoteDirectories.ImageList = this.ilFileSystem;
			this.tvRemoteDirectories.Location = new System.Drawing.Point(10, 70);
			this.tvRemoteDirectories.Name = "tvRemoteDirectories";
			this.tvRemoteDirectories.Size = new System.Drawing.Size(273, 152);
			this.tvRemoteDirectories.TabIndex = 5;
			this.tvRemoteDirectories.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvRemoteDirectories_AfterSelect);
			// 
			// lbRemoteFiles
			// 
			this.lbRemoteFiles.AutoSize = true;
			this.lbRemoteFiles.Location = new System.Drawing.Point(293, 54);
			this.lbRemoteFiles.Name = "lbRemoteFiles";
			this.lbRemoteFiles.Size = new System.Drawing.Size(68, 13);
			this.lbRemoteFiles.TabIndex = 6;
			this.lbRemoteFiles.Text = "Remote files:";
			// 
			// tvRemoteFiles
			// 
			this.tvRemoteFiles.HideSelection = false;
			this.tvRemoteFiles.ImageIndex = 2;
			this.tvRemoteFiles.ImageList = this.ilFileSystem;
			this.tvRemoteFiles.Location = new System.Drawing.Point(293, 70);
			this.tvRemoteFiles.Name = "tvRemoteFiles";
			this.tvRemoteFiles.SelectedImageIndex = 2;
			this.tvRemoteFiles.ShowLines = false;
			this.tvRemoteFiles.ShowRootLines = false;
			this.tvRemoteFiles.Size = new System.Drawing.Size(261, 152);
			this.tvRemoteFiles.TabIndex = 7;
			this.tvRemoteFiles.Click += new System.EventHandler(this.tvRemoteFiles_Click);
			this.tvRemoteFiles.DoubleClick += new System.EventHandler(this.tvRemoteFiles_DoubleClick);
			this.tvRemoteFiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvRemoteFiles_AfterSelect);
			// 
			// ilFileSystem
			// 
			this.ilFileSystem.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilFileSystem.ImageSize = new System.Drawing.Size(16, 16);
			this.ilFileSystem.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// CxAbstractRemoteFileForm
			// 
			this.AcceptButton = this.btFile;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(564, 272);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnLeft,
																		  this.panel1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CxAbstractRemoteFileForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CxAbstractRemoteFileForm";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CxAbstractRemoteFileForm_KeyDown);
			this.panel1.ResumeLayout(false);
			this.pnLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbFilesMask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edRemoteFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
