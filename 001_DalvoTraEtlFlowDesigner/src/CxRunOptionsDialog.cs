/*
 * Dialog that edits a CxRunOptionsDefinition and acts on it through run-mode radio buttons, a
 * server connection combo, a remote directory editor, and buttons to validate the ETL, upload its
 * files and generate a server command or shell file. The OK button is labelled Run. DoOkActions
 * calls RunEtl, which checks the file extension, builds a fresh definition from the controls,
 * generates the command file on the server, uploads a local ETL file and then runs the command
 * file. Every server call takes the connection currently selected in the combo. The remote
 * directory editor browses the server's folders through LoadFolderData, which fills a tree view.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DalvoTra.EtlFlowDesigner
{
    /// <summary>
    /// Summary description for CxRunOptionsDialog.
    /// </summary>
    public class CxRunOptionsDialog : CxAbstractPropsDialog
    {
        #region public methods
        public CxRunOptionsDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion
        #region protected methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbRunMode = new System.Windows.Forms.GroupBox();
            this.rbJoinOpenEtl = new System.Windows.Forms.RadioButton();
            this.rbSkipPrevent = new System.Windows.Forms.RadioButton();
            this.rbRegularRun = new System.Windows.Forms.RadioButton();
            this.btValidate = new System.Windows.Forms.Button();
            this.btGenerateCmd = new System.Windows.Forms.Button();
            this.btUpload = new System.Windows.Forms.Button();
            this.cbConnectionName = new DevExpress.XtraEditors.ComboBox();
            this.lbConnectionName = new System.Windows.Forms.Label();
            this.edRemoteDirectory = new DevExpress.XtraEditors.ButtonEdit();
            this.lbRemoteDirectory = new System.Windows.Forms.Label();
            this.tpMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.gbRunMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRemoteDirectory)).BeginInit();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.Size = new System.Drawing.Size(330, 221);
            this.pnMain.Visible = true;
            // 
            // btOk
            // 
            this.btOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.btOk.Location = new System.Drawing.Point(13, 8);
            this.btOk.Text = "Run";
            this.btOk.Visible = true;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.btCancel.Location = new System.Drawing.Point(242, 8);
            this.btCancel.TabIndex = 2;
            this.btCancel.Visible = true;
            // 
            // tpMain
            // 
            this.tpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.edRemoteDirectory,
                                                                                 this.cbConnectionName,
                                                                                 this.lbConnectionName,
                                                                                 this.lbRemoteDirectory,
                                                                                 this.btValidate,
                                                                                 this.gbRunMode,
                                                                                 this.btUpload});
            this.tpMain.Size = new System.Drawing.Size(322, 195);
            // 
            // tcMain
            // 
            this.tcMain.ItemSize = new System.Drawing.Size(42, 18);
            this.tcMain.Size = new System.Drawing.Size(330, 221);
            this.tcMain.Visible = true;
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.btGenerateCmd});
            this.pnBottom.Location = new System.Drawing.Point(0, 221);
            this.pnBottom.Size = new System.Drawing.Size(330, 39);
            this.pnBottom.TabIndex = 0;
            this.pnBottom.Visible = true;
            // 
            // gbRunMode
            // 
            this.gbRunMode.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.rbJoinOpenEtl,
                                                                                    this.rbSkipPrevent,
                                                                                    this.rbRegularRun});
            this.gbRunMode.Location = new System.Drawing.Point(10, 7);
            this.gbRunMode.Name = "gbRunMode";
            this.gbRunMode.Size = new System.Drawing.Size(182, 88);
            this.gbRunMode.TabIndex = 0;
            this.gbRunMode.TabStop = false;
            this.gbRunMode.Text = "Run mode";
            // 
            // rbJoinOpenEtl
            // 
            this.rbJoinOpenEtl.Location = new System.Drawing.Point(8, 60);
            this.rbJoinOpenEtl.Name = "rbJoinOpenEtl";
            this.rbJoinOpenEtl.Size = new System.Drawing.Size(159, 24);
            this.rbJoinOpenEtl.TabIndex = 2;
            this.rbJoinOpenEtl.Text = "Join open ETL";
            // 
            // rbSkipPrevent
            // 
            this.rbSkipPrevent.Location = new System.Drawing.Point(8, 38);
            this.rbSkipPrevent.Name = "rbSkipPrevent";
            this.rbSkipPrevent.Size = new System.Drawing.Size(159, 24);
            this.rbSkipPrevent.TabIndex = 1;
            this.rbSkipPrevent.Text = "Ignore previous run failure";
            // 
            // rbRegularRun
            // 
            this.rbRegularRun.Location = new System.Drawing.Point(8, 16);
            this.rbRegularRun.Name = "rbRegularRun";
            this.rbRegularRun.TabIndex = 0;
            this.rbRegularRun.Text = "Regular mode";
            // 
            // btValidate
            // 
            this.btValidate.Location = new System.Drawing.Point(202, 44);
            this.btValidate.Name = "btValidate";
            this.btValidate.Size = new System.Drawing.Size(110, 23);
            this.btValidate.TabIndex = 1;
            this.btValidate.Text = "Validate ETL File...";
            this.btValidate.Click += new System.EventHandler(this.btValidate_Click);
            // 
            // btGenerateCmd
            // 
            this.btGenerateCmd.Location = new System.Drawing.Point(94, 8);
            this.btGenerateCmd.Name = "btGenerateCmd";
            this.btGenerateCmd.Size = new System.Drawing.Size(150, 23);
            this.btGenerateCmd.TabIndex = 1;
            this.btGenerateCmd.Text = "Generate CMD/Shell File";
            this.btGenerateCmd.Click += new System.EventHandler(this.btGenerateCmd_Click);
            // 
            // btUpload
            // 
            this.btUpload.Location = new System.Drawing.Point(202, 72);
            this.btUpload.Name = "btUpload";
            this.btUpload.Size = new System.Drawing.Size(110, 23);
            this.btUpload.TabIndex = 2;
            this.btUpload.Text = "Upload...";
            this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
            // 
            // cbConnectionName
            // 
            this.cbConnectionName.Location = new System.Drawing.Point(10, 120);
            this.cbConnectionName.Name = "cbConnectionName";
            this.cbConnectionName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                     new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                                                                                                                     new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
                                                                                                                     new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cbConnectionName.Properties.CycleOnDblClick = false;
            this.cbConnectionName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.cbConnectionName.Properties.ShowPopupShadow = false;
            this.cbConnectionName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbConnectionName.Size = new System.Drawing.Size(302, 21);
            this.cbConnectionName.TabIndex = 4;
            // 
            // lbConnectionName
            // 
            this.lbConnectionName.AutoSize = true;
            this.lbConnectionName.Location = new System.Drawing.Point(10, 104);
            this.lbConnectionName.Name = "lbConnectionName";
            this.lbConnectionName.Size = new System.Drawing.Size(178, 13);
            this.lbConnectionName.TabIndex = 3;
            this.lbConnectionName.Text = "GS ETLRunner Server Connection";
            // 
            // edRemoteDirectory
            // 
            this.edRemoteDirectory.Location = new System.Drawing.Point(10, 162);
            this.edRemoteDirectory.Name = "edRemoteDirectory";
            this.edRemoteDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                      new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edRemoteDirectory.Size = new System.Drawing.Size(302, 21);
            this.edRemoteDirectory.TabIndex = 6;
            // 
            // lbRemoteDirectory
            // 
            this.lbRemoteDirectory.AutoSize = true;
            this.lbRemoteDirectory.Location = new System.Drawing.Point(12, 147);
            this.lbRemoteDirectory.Name = "lbRemoteDirectory";
            this.lbRemoteDirectory.Size = new System.Drawing.Size(92, 13);
            this.lbRemoteDirectory.TabIndex = 5;
            this.lbRemoteDirectory.Text = "Remote Directory";
            // 
            // CxRunOptionsDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(330, 260);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnMain,
                                                                          this.pnBottom});
            this.Name = "CxRunOptionsDialog";
            this.Text = "Run";
            this.tpMain.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.gbRunMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRemoteDirectory)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each combo item carries its connection object in Description. The property is null when
        /// nothing is selected, and the server calls below receive that value as it is.
        /// </summary>
        protected CxServerConnectionDefinition Connection
        {
            get
            {
                return cbConnectionName.SelectedItem != null ?
                    (CxServerConnectionDefinition)cbConnectionName.SelectedItem.Description : null;
            }
        }

        protected override bool IsMandatory(string name)
        {
            // Both fields must be filled in, on top of whatever the base dialog already requires.
            return name == "RemoteDirectory" ||
                name == "ConnectionName" ||
                base.IsMandatory(name);
        }

        protected override void DoOkActions()
        {
            try
            {
                RunEtl();
            }
            catch (ExInfoException ex)
            {
                // An ExInfoException raised by the run closes the dialog first and then shows its
                // message. Other exception types are not caught here.
                Close();
                CxExceptionHandler.ShowThreadExceptionDialog(ex);
            }
        }
        #region private methods

        /// <summary>
        /// The primary function of this Designer: run ETLs via GSETLRunner Server
        /// </summary>
        protected void RunEtl()
        {
            using(new CxBaseForm.CxWaitCursor())
            {
                // The extension check comes before any server call, so a wrongly named file stops
                // the run before anything is generated or uploaded.
                CheckEtlFileName();
                CxRunOptionsDefinition cmdOptions = CreateDefinitionToRun();
                string serverCmdRelativeFilePath = 
                    CxEtlInvoker.GenerateCmdShellFile(Connection, CxEtl.Etl.GetPureFileName(), cmdOptions);
                // A local ETL file is uploaded to the remote directory under its pure file name
                // before RunEtlCmdFile is called.
                if (CxEtl.Etl.Local)
                    CxFileTransfer.UploadFile(Connection, CxEtl.Etl.GetFileName(), 
                        cmdOptions.RemoteDirectory, CxEtl.Etl.GetPureFileName());
                CxEtlInvoker.RunEtlCmdFile(Connection, serverCmdRelativeFilePath);
            }
        }
        #endregion
        #region event handlers
        private void btValidate_Click(object sender, EventArgs e)
        {
            // The global connection is swapped for the dialog's selection only while ValidateAll
            // runs. The finally block puts the old connection back even when validation throws.
            CxServerConnectionDefinition tmp = CxGlobalOptionsDefinition.GlobalOptions.Connection;
    
            CxGlobalOptionsDefinition.GlobalOptions.Connection = Connection;

            bool dirty;

            try
            {
                dirty = CxEtl.Etl.ValidateAll();
            }
            finally
            {
                CxGlobalOptionsDefinition.GlobalOptions.Connection = tmp;
            }
            
            // ValidateAll reports whether it changed the ETL, and only then is the user offered a
            // save to the current file name.
            if (dirty)
            {
                if (MessageBox.Show(this, "ETL was changed during validation. Save it now?",
                    "Save ETL", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    CxEtl.Etl.Save(CxEtl.Etl.GetFileName());
            }
        }
        #endregion
        #region overriden methods
        protected override void SetFocusOnTheFirstControl()
        {
            btOk.Focus();
        }

        protected override void ChangeFormTitle()
        {
            Text = Definition.GetViewTitle();
        }
        protected override void FixVsNetBugs()
        {
            base.FixVsNetBugs ();
            // First btGenerateCmd's right edge is aligned with btOk's right edge. Then btOk moves
            // left by btGenerateCmd's width plus the gap between btOk and btCancel, so it ends up
            // just left of btGenerateCmd with that same gap. For example, with btOk 80 wide,
            // btCancel 20 px to its right and btGenerateCmd 150 wide, btGenerateCmd.Left becomes
            // btOk.Left - 70 and btOk moves 170 to the left.
            btGenerateCmd.Left = btOk.Left - (btGenerateCmd.Width - btOk.Width);
            btOk.Left -= btGenerateCmd.Width + (btCancel.Left - btOk.Left - btOk.Width);
        }
        #endregion
        protected CxRunOptionsDefinition CreateDefinitionToRun()
        {
            CxRunOptionsDefinition od = new CxRunOptionsDefinition();
            WriteDataToDefinition(od);
            // ActionToRun is carried over from the edited Definition, so a run started for one
            // action keeps that action.
            od.ActionToRun = ((CxRunOptionsDefinition)Definition).ActionToRun;
            return od;
        }
        protected override string GetFormTopic()
        {
            return "Using GS ETLFlowDesigner_3_14.htm";
        }

        #region Database and ETL code

        protected override void ReadDataFromDefinition(IxDefinition definition)
        {
            // The combo wrapper and its connection list are set up before the base call fills the
            // controls from the definition, so the combo already holds the connections when the
            // stored values are applied.
            CxConnectionComboBoxWrapper.Register(cbConnectionName, NxConnectionType.ServerConnection);
            LoadConnections();
            base.ReadDataFromDefinition (definition);
            // The remote directory editor gets LoadFolderData as the loader that fills its browse
            // tree.
            CxBrowseRemoteDirectoryWrapper.Register(edRemoteDirectory, new DxLoadDataDelegate(LoadFolderData));
        }

        protected void LoadConnections()
        {
            CxUtils.PopulateDxComboBox(cbConnectionName,
                CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].ConnectionList);
        }

        /// <summary>
        /// validates ETL file extension
        /// </summary>
        public static void CheckEtlFileName()
        {
            // The check ignores case: "Flow.ETLX" passes, while "flow.xml" throws
            // InvalidFileExtension.
            if (Path.GetExtension(CxEtl.Etl.GetFileName()).ToLower() != ".etlx" 
                && Path.GetExtension(CxEtl.Etl.GetFileName()).ToLower() != ".etl" )
                throw new ExEtlRunException(NxEtlRunError.InvalidFileExtension, "");
        }


        #endregion

        private void btGenerateCmd_Click(object sender, EventArgs e)
        {
            GenerateCmdFile();
        }

        /// <summary>
        /// generated a cmd or shell file for server ETL run
        /// </summary>
        protected void GenerateCmdFile()
        {
            string serverCmdFile;
            using (new CxBaseForm.CxWaitCursor())
            {
                CheckEtlFileName();
                CxRunOptionsDefinition cmdOptions = CreateDefinitionToRun();
                serverCmdFile = CxEtlInvoker.GenerateCmdShellFile(Connection, CxEtl.Etl.GetPureFileName(), cmdOptions);
            }
            // Success is reported by raising ExInfoException with the server-side file name in the
            // message and "Success" as its second argument.
            throw new ExInfoException(
                "Command or shell file successfully generated and has server name " + serverCmdFile, "Success");
        }

        /// <summary>
        /// Uploads over the selected connection into the directory that the dialog's indexer
        /// returns for RemoteDirectory.
        /// </summary>
        private void btUpload_Click(object sender, EventArgs e)
        {
            using(new CxBaseForm.CxWaitCursor())
                CxEtl.Etl.UploadEtlFiles(Connection, this["RemoteDirectory"]);
        }

        protected void LoadFolderData(Control dataPresentationControl)
        {
            using (new CxBaseForm.CxWaitCursor())
            {
                // Only a TreeView is filled; any other presentation control is left as it is.
                if (dataPresentationControl is TreeView)
                {
                    TreeView tv = (TreeView)dataPresentationControl;
                    CxFileSystemDefinition2 fileSystem = CxFileSystemDefinition2.GetRemoteFileSystem(Connection);
                    string rootPath = fileSystem.RootPath;
                    bool isRoot = true;
                    foreach (CxFolderDefinition2 folder in fileSystem.Folders)
                    {
                        string path = CxUtils.GetPathWithCorrectDirSeparator(folder.GetRelativePath(rootPath));
                        // The first folder is treated as the root, with an empty parent path.
                        // Every later folder finds its parent through the relative path stored in
                        // the node tags.
                        string parentPath = isRoot ? "" : CxUtils.GetPathWithCorrectDirSeparator(folder.GetRelativeParentPath(rootPath));
                        isRoot = false;
                        TreeNode parentNode = CxTreeDropDownForm.GetTreeNodeByTag(parentPath, tv);
                        TreeNode node = null;
                        // If no node with the parent path exists yet, the folder is added at top
                        // level under its full relative path. Otherwise it becomes a child shown
                        // by its name.
                        if (parentNode == null)
                            node = tv.Nodes.Add(path);
                        else
                            node = parentNode.Nodes.Add(folder.Name);
                        // The tag keeps the relative path, which later folders use to find this
                        // node as their parent.
                        node.Tag = path;
                        node.ImageIndex = FOLDER_ICON;
                        node.SelectedImageIndex = FOLDER_OPEN_ICON;
                        // The folder whose path matches the current editor text is preselected.
                        if (path == edRemoteDirectory.Text)
                            tv.SelectedNode = node;
                    }
                }
            }
        }
        #region protected fields
        /// <summary>
        /// Image indices for the closed and open folder icons that LoadFolderData assigns to each
        /// node.
        /// </summary>
        protected const int FOLDER_ICON = 0;
        protected const int FOLDER_OPEN_ICON = 1;

        protected System.Windows.Forms.GroupBox gbRunMode;
        protected System.Windows.Forms.RadioButton rbSkipPrevent;
        protected System.Windows.Forms.RadioButton rbJoinOpenEtl;
        protected System.Windows.Forms.RadioButton rbRegularRun;
        protected System.Windows.Forms.Button btValidate;
        protected System.Windows.Forms.Button btGenerateCmd;
        protected DevExpress.XtraEditors.ComboBox cbConnectionName;
        protected System.Windows.Forms.Label lbConnectionName;
        protected DevExpress.XtraEditors.ButtonEdit edRemoteDirectory;
        protected System.Windows.Forms.Label lbRemoteDirectory;
        protected System.Windows.Forms.Button btUpload;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #endregion
    }
}
