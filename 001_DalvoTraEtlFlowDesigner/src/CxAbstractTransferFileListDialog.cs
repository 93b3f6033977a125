/*
 * A dialog that lists the files to transfer between a local directory and a remote directory
 * reached through a server connection, and lets the user choose which to process and how to
 * overwrite them. Each file from TransferFileListDefinition.TransferFilesList becomes a row of the
 * DataTable m_Table through CreateDataRow, and m_Table is the grid's data source. UpdateData
 * writes grid edits back to the definition, and LoadData rebuilds the rows from it. RefreshData
 * runs the full cycle: remap files for the current directories, push edits, reload rows and
 * restore focus. The directory editors share the flag m_ChangeRootDir, so leaving an editor
 * refreshes only after its text has changed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DalvoTra.EtlFlowDesigner
{
	#region Abstract ETL Transfer Dialog

	public class CxAbstractTransferFileListDialog : CxAbstractDialog
	{
		protected DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riCheckEdit;
		protected DevExpress.XtraEditors.Repository.RepositoryItemProgressBar riProgressBar;
		protected DevExpress.XtraEditors.Repository.RepositoryItemComboBox riComboBox;
		protected System.Windows.Forms.OpenFileDialog ofDialog;
		protected DevExpress.XtraBars.BarManager bmMain;
		protected DevExpress.XtraEditors.Repository.PersistentRepository prMain;
		protected DevExpress.XtraBars.BarDockControl barDockControl1;
		protected DevExpress.XtraBars.BarDockControl barDockControl2;
		protected DevExpress.XtraBars.BarDockControl barDockControl3;
		protected DevExpress.XtraBars.BarDockControl barDockControl4;
		protected DevExpress.XtraBars.Bar tbStatusBar;
		protected DevExpress.XtraEditors.Repository.RepositoryItemProgressBar riProgressBar1;
		protected System.Windows.Forms.Panel pnGrid;
		protected DevExpress.XtraGrid.GridControl gdTransferFiles;
		protected DevExpress.XtraGrid.Views.Grid.GridView gvTransferFiles;
		protected GridColumn gcNeedProcess;
		protected GridColumn gcLocalFilePath;
		protected GridColumn gcLocalFileName;
		protected GridColumn gcRemoteFilePath;
		protected GridColumn gcRemoteFileName;
		protected GridColumn gcOverrideOption;
		protected GridColumn gcLocalFileDate;
		protected GridColumn gcRemoteFileDate;
		protected GridColumn gcActionNameList;
		protected System.Windows.Forms.Panel pnTop;
		protected System.Windows.Forms.Button btTransfer;
		protected GridColumn gcFilesCompare;

        /// <summary>
        /// Columns are added once, in InitDataTable, from each grid column's FieldName and
        /// ColumnType. LoadData clears and rebuilds the rows.
        /// </summary>
        protected DataTable m_Table = new DataTable();
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextEdit_ReadOnly;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextEdit;
		protected DevExpress.XtraEditors.ComboBox cbConnectionName;
		protected System.Windows.Forms.Label lbConnectionName;
        protected DevExpress.XtraBars.BarStaticItem biStatusInfo;
        protected DevExpress.XtraBars.BarEditItem biProgressBar;
        /// <summary>
        /// Set by the TextChanged handler of either directory editor and cleared after a successful
        /// refresh. Because both editors share it, a change in one also makes the other's Leave
        /// handler check and refresh.
        /// </summary>
        protected bool m_ChangeRootDir = false;   
        protected DevExpress.XtraEditors.ButtonEdit edRemoteDirectory;
        protected System.Windows.Forms.Button btRefresh;
		/// <summary>
		/// Editor of the Override Option column. AlterContents removes duplicated items from it.
		/// </summary>
		protected DevExpress.XtraEditors.Repository.RepositoryItemComboBox riComboEdit;
        protected System.Windows.Forms.Label lbRemoteDirectory;
        protected System.Windows.Forms.Button btSelectAll;
        protected System.Windows.Forms.Button btUnselectAll;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextEditNumericReadOnly;
        protected GridColumn gcLocalFileSizeEx;
        protected GridColumn gcRemoteFileSizeEx;
        protected GridColumn gcLocalFileSize;
        protected GridColumn gcRemoteFileSize;
        protected System.Windows.Forms.Label lbLocalDirectory;
        protected DevExpress.XtraEditors.ButtonEdit edLocalDirectory;
        /// <summary>
        /// Holds the flag that UpdateData and NeedToTransfer branch on when they read a row.
        /// </summary>
        private GridColumn gcIsLocalFile;
        /// <summary>
        /// Image index given to every folder node built by LoadData(Control).
        /// </summary>
        protected const int FOLDER_ICON = 0;
        protected const int FOLDER_OPEN_ICON = 1;
		
		private System.ComponentModel.IContainer components = null;

		public CxAbstractTransferFileListDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
				if ( components != null )
					components.Dispose();
			
			base.Dispose( disposing );
		}

		#endregion


        /// <summary>
        /// Returns the Description of the selected combo item, cast to
        /// CxServerConnectionDefinition, or null when nothing is selected. The combo is filled by
        /// LoadConnections.
        /// </summary>
        protected CxServerConnectionDefinition Connection
        {
        	get {return cbConnectionName.SelectedItem != null ? (CxServerConnectionDefinition)(cbConnectionName.SelectedItem.Description) : null;}
        }


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxAbstractTransferFileListDialog));
            this.riCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.riComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ofDialog = new System.Windows.Forms.OpenFileDialog();
            this.bmMain = new DevExpress.XtraBars.BarManager();
            this.tbStatusBar = new DevExpress.XtraBars.Bar();
            this.biStatusInfo = new DevExpress.XtraBars.BarStaticItem();
            this.biProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.riProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.prMain = new DevExpress.XtraEditors.Repository.PersistentRepository();
            this.riTextEdit_ReadOnly = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riComboEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.riTextEditNumericReadOnly = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pnTop = new System.Windows.Forms.Panel();
            this.lbLocalDirectory = new System.Windows.Forms.Label();
            this.edLocalDirectory = new DevExpress.XtraEditors.ButtonEdit();
            this.btRefresh = new System.Windows.Forms.Button();
            this.edRemoteDirectory = new DevExpress.XtraEditors.ButtonEdit();
            this.cbConnectionName = new DevExpress.XtraEditors.ComboBox();
            this.lbConnectionName = new System.Windows.Forms.Label();
            this.lbRemoteDirectory = new System.Windows.Forms.Label();
            this.pnGrid = new System.Windows.Forms.Panel();
            this.gdTransferFiles = new DevExpress.XtraGrid.GridControl();
            this.gvTransferFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcNeedProcess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFilesCompare = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLocalFilePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLocalFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLocalFileDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLocalFileSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLocalFileSizeEx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRemoteFilePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRemoteFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRemoteFileDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRemoteFileSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRemoteFileSizeEx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOverrideOption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcActionNameList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIsLocalFile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btTransfer = new System.Windows.Forms.Button();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.btUnselectAll = new System.Windows.Forms.Button();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.riCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEdit_ReadOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEditNumericReadOnly)).BeginInit();
            this.pnTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edLocalDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRemoteDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).BeginInit();
            this.pnGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdTransferFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransferFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btUnselectAll,
            this.btSelectAll,
            this.btTransfer});
            this.pnBottom.Location = new System.Drawing.Point(0, 272);
            this.pnBottom.Size = new System.Drawing.Size(748, 39);
            this.pnBottom.TabIndex = 0;
            this.pnBottom.Visible = true;
            // 
            // pnMain
            // 
            this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnGrid,
            this.pnTop});
            this.pnMain.Size = new System.Drawing.Size(748, 272);
            this.pnMain.Visible = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(3064, 7);
            this.btOk.TabIndex = 2;
            this.btOk.Visible = true;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(3225, 7);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "Close";
            this.btCancel.Visible = true;
            // 
            // riCheckEdit
            // 
            this.riCheckEdit.Properties.AutoHeight = false;
            this.riCheckEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riCheckEdit.Properties.CheckAlign = DevExpress.XtraEditors.Controls.CheckAlignStyles.Center;
            this.riCheckEdit.Name = "riCheckEdit";
            this.riCheckEdit.Properties.AllowFocused = false;
            this.riCheckEdit.Properties.ValueChecked = "True";
            this.riCheckEdit.Properties.ValueUnchecked = "False";
            // 
            // riProgressBar
            // 
            this.riProgressBar.Name = "riProgressBar";
            this.riProgressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Persistent.ProgressViewStyle.Solid;
            this.riProgressBar.Properties.ShowTitle = true;
            this.riProgressBar.Properties.BorderSides = DevExpress.XtraEditors.Controls.BorderSide.None;
            // 
            // riComboBox
            // 
            this.riComboBox.Properties.AutoHeight = false;
            this.riComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riComboBox.Properties.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.riComboBox.Properties.CycleOnDblClick = false;
            this.riComboBox.Properties.DropDownRows = 3;
            this.riComboBox.Properties.HideSelection = false;
            this.riComboBox.Properties.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later")});
            this.riComboBox.Name = "riComboBox";
            this.riComboBox.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Simple;
            this.riComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.riComboBox.Properties.UseCtrlScroll = true;
            this.riComboBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riComboBox.Properties.AllowFocused = false;
            // 
            // ofDialog
            // 
            this.ofDialog.Multiselect = true;
            this.ofDialog.RestoreDirectory = true;
            this.ofDialog.ShowReadOnly = true;
            this.ofDialog.Title = "Open Files...";
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.tbStatusBar});
            this.bmMain.DockControls.Add(this.barDockControl1);
            this.bmMain.DockControls.Add(this.barDockControl2);
            this.bmMain.DockControls.Add(this.barDockControl3);
            this.bmMain.DockControls.Add(this.barDockControl4);
            this.bmMain.EditorsRepository = this.prMain;
            this.bmMain.Form = this;
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.biStatusInfo,
            this.biProgressBar});
            this.bmMain.MaxItemId = 8;
            // 
            // tbStatusBar
            // 
            this.tbStatusBar.BarName = "Statusbar";
            this.tbStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.tbStatusBar.DockCol = 0;
            this.tbStatusBar.DockRow = 0;
            this.tbStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.tbStatusBar.FloatSize = new System.Drawing.Size(0, 0);
            this.tbStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biStatusInfo),
            new DevExpress.XtraBars.LinkPersistInfo(181, this.biProgressBar)});
            this.tbStatusBar.Options = DevExpress.XtraBars.BarOptionFlags.UseWholeRow |  DevExpress.XtraBars.BarOptionFlags.MultiLine;
            this.tbStatusBar.Text = "Statusbar";
            // 
            // biStatusInfo
            // 
            this.biStatusInfo.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Content;
            this.biStatusInfo.Caption = "Ready";
            this.biStatusInfo.Id = 5;
            this.biStatusInfo.Name = "biStatusInfo";
            this.biStatusInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            this.biStatusInfo.Width = 32;
            // 
            // biProgressBar
            // 
            this.biProgressBar.CanOpenEdit = false;
            this.biProgressBar.Caption = "Progress";
            this.biProgressBar.Edit = this.riProgressBar1;
            this.biProgressBar.EditHeight = 16;
            this.biProgressBar.EditValue = "30";
            this.biProgressBar.Enabled = false;
            this.biProgressBar.Id = 6;
            this.biProgressBar.Name = "biProgressBar";
            // 
            // riProgressBar1
            // 
            this.riProgressBar1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.riProgressBar1.Name = "riProgressBar1";
            this.riProgressBar1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Persistent.ProgressViewStyle.Solid;
            this.riProgressBar1.Properties.Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled |  DevExpress.Utils.StyleOptions.UseBackColor |  DevExpress.Utils.StyleOptions.UseBorderColor |  DevExpress.Utils.StyleOptions.UseBorderStyle |  DevExpress.Utils.StyleOptions.UseDrawEndEllipsis |  DevExpress.Utils.StyleOptions.UseDrawFocusRect |  DevExpress.Utils.StyleOptions.UseFont |  DevExpress.Utils.StyleOptions.UseForeColor |  DevExpress.Utils.StyleOptions.UseHorzAlignment |  DevExpress.Utils.StyleOptions.UseImage, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.MenuText);
            // 
            // prMain
            // 
            this.prMain.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riProgressBar1,
            this.riTextEdit_ReadOnly,
            this.riTextEdit,
            this.riComboEdit,
            this.riTextEditNumericReadOnly});
            // 
            // riTextEdit_ReadOnly
            // 
            this.riTextEdit_ReadOnly.Properties.AutoHeight = false;
            this.riTextEdit_ReadOnly.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riTextEdit_ReadOnly.Name = "riTextEdit_ReadOnly";
            this.riTextEdit_ReadOnly.Properties.ReadOnly = true;
            this.riTextEdit_ReadOnly.Properties.AllowFocused = false;
            // 
            // riTextEdit
            // 
            this.riTextEdit.Properties.AutoHeight = false;
            this.riTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riTextEdit.Name = "riTextEdit";
            this.riTextEdit.Properties.AllowFocused = false;
            // 
            // riComboEdit
            // 
            this.riComboEdit.Properties.AutoHeight = false;
            this.riComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riComboEdit.Properties.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.riComboEdit.Properties.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later")});
            this.riComboEdit.Name = "riComboEdit";
            this.riComboEdit.Properties.Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled |  DevExpress.Utils.StyleOptions.UseBackColor |  DevExpress.Utils.StyleOptions.UseBorderColor |  DevExpress.Utils.StyleOptions.UseBorderStyle |  DevExpress.Utils.StyleOptions.UseDrawEndEllipsis |  DevExpress.Utils.StyleOptions.UseDrawFocusRect |  DevExpress.Utils.StyleOptions.UseFont |  DevExpress.Utils.StyleOptions.UseForeColor |  DevExpress.Utils.StyleOptions.UseHorzAlignment |  DevExpress.Utils.StyleOptions.UseImage, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText);
            this.riComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.riComboEdit.Properties.UseCtrlScroll = true;
            this.riComboEdit.Properties.AllowFocused = false;
            this.riComboEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // riTextEditNumericReadOnly
            // 
            this.riTextEditNumericReadOnly.Properties.AutoHeight = false;
            this.riTextEditNumericReadOnly.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riTextEditNumericReadOnly.Properties.Format = ((System.Globalization.NumberFormatInfo)(resources.GetObject("riTextEditNumericReadOnly.Properties.Format")));
            this.riTextEditNumericReadOnly.Properties.FormatString = "###,###,###,###,###";
            this.riTextEditNumericReadOnly.Properties.MaskData.EditMask = "###,###,###,###,###";
            this.riTextEditNumericReadOnly.Name = "riTextEditNumericReadOnly";
            this.riTextEditNumericReadOnly.Properties.ReadOnly = true;
            this.riTextEditNumericReadOnly.Properties.AllowFocused = false;
            // 
            // pnTop
            // 
            this.pnTop.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbLocalDirectory,
            this.edLocalDirectory,
            this.btRefresh,
            this.edRemoteDirectory,
            this.cbConnectionName,
            this.lbConnectionName,
            this.lbRemoteDirectory});
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(748, 53);
            this.pnTop.TabIndex = 0;
            // 
            // lbLocalDirectory
            // 
            this.lbLocalDirectory.AutoSize = true;
            this.lbLocalDirectory.Location = new System.Drawing.Point(485, 8);
            this.lbLocalDirectory.Name = "lbLocalDirectory";
            this.lbLocalDirectory.Size = new System.Drawing.Size(80, 13);
            this.lbLocalDirectory.TabIndex = 4;
            this.lbLocalDirectory.Text = "Local Directory";
            // 
            // edLocalDirectory
            // 
            this.edLocalDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edLocalDirectory.Location = new System.Drawing.Point(485, 23);
            this.edLocalDirectory.Name = "edLocalDirectory";
            this.edLocalDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edLocalDirectory.Size = new System.Drawing.Size(173, 21);
            this.edLocalDirectory.TabIndex = 5;
            this.edLocalDirectory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonClickEventHandler(this.edLocalDirectory_ButtonClick);
            this.edLocalDirectory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edLocalDirectory_KeyDown);
            this.edLocalDirectory.Leave += new System.EventHandler(this.edLocalDirectory_Leave);
            this.edLocalDirectory.TextChanged += new System.EventHandler(this.edLocalDirectory_TextChanged);
            // 
            // btRefresh
            // 
            this.btRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btRefresh.Location = new System.Drawing.Point(665, 22);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.TabIndex = 6;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // edRemoteDirectory
			// 
			this.edRemoteDirectory.Location = new System.Drawing.Point(304, 23);
			this.edRemoteDirectory.Name = "edRemoteDirectory";
            this.edRemoteDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edRemoteDirectory.Size = new System.Drawing.Size(173, 21);
			this.edRemoteDirectory.TabIndex = 3;
			this.edRemoteDirectory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonClickEventHandler(this.edRemoteDirectory_ButtonClick);
			this.edRemoteDirectory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edRemoteDirectory_KeyDown);
			this.edRemoteDirectory.Leave += new System.EventHandler(this.edRemoteDirectory_Leave);
			this.edRemoteDirectory.TextChanged += new System.EventHandler(this.edRemoteDirectory_TextChanged);
			// 
			// cbConnectionName
			// 
			this.cbConnectionName.Location = new System.Drawing.Point(10, 23);
			this.cbConnectionName.Name = "cbConnectionName";
            this.cbConnectionName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.cbConnectionName.Properties.CycleOnDblClick = false;
			this.cbConnectionName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Always;
			this.cbConnectionName.Properties.ShowPopupShadow = false;
			this.cbConnectionName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbConnectionName.Size = new System.Drawing.Size(286, 21);
			this.cbConnectionName.TabIndex = 1;
			this.cbConnectionName.ValueChanged += new System.EventHandler(this.cbConnectionName_ValueChanged);
			// 
			// lbConnectionName
			// 
			this.lbConnectionName.AutoSize = true;
			this.lbConnectionName.Location = new System.Drawing.Point(10, 7);
			this.lbConnectionName.Name = "lbConnectionName";
			this.lbConnectionName.Size = new System.Drawing.Size(178, 13);
			this.lbConnectionName.TabIndex = 0;
			this.lbConnectionName.Text = "Harbor ETLRunner Server Connection";
			// 
			// lbRemoteDirectory
			// 
			this.lbRemoteDirectory.AutoSize = true;
			this.lbRemoteDirectory.Location = new System.Drawing.Point(304, 8);
			this.lbRemoteDirectory.Name = "lbRemoteDirectory";
			this.lbRemoteDirectory.Size = new System.Drawing.Size(92, 13);
			this.lbRemoteDirectory.TabIndex = 2;
			this.lbRemoteDirectory.Text = "Remote Directory";
			// 
			// pnGrid
			// 
			this.pnGrid.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gdTransferFiles});
			this.pnGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnGrid.Location = new System.Drawing.Point(0, 53);
			this.pnGrid.Name = "pnGrid";
			this.pnGrid.Size = new System.Drawing.Size(748, 219);
			this.pnGrid.TabIndex = 10;
			// 
			// gdTransferFiles
			// 
			this.gdTransferFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gdTransferFiles.EditorsRepository = this.prMain;
			this.gdTransferFiles.MainView = this.gvTransferFiles;
			this.gdTransferFiles.Name = "gdTransferFiles";
			this.gdTransferFiles.Size = new System.Drawing.Size(748, 219);
			this.gdTransferFiles.Styles.AddReplace("NumericDateShow", new DevExpress.Utils.ViewStyle("NumericDateShow", "", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled |  DevExpress.Utils.StyleOptions.UseBackColor |  DevExpress.Utils.StyleOptions.UseBorderColor |  DevExpress.Utils.StyleOptions.UseBorderStyle |  DevExpress.Utils.StyleOptions.UseDrawEndEllipsis |  DevExpress.Utils.StyleOptions.UseDrawFocusRect |  DevExpress.Utils.StyleOptions.UseFont |  DevExpress.Utils.StyleOptions.UseForeColor |  DevExpress.Utils.StyleOptions.UseHorzAlignment |  DevExpress.Utils.StyleOptions.UseImage, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
			this.gdTransferFiles.TabIndex = 0;
			this.gdTransferFiles.Text = "gdTransferFiles";
			// 
			// gvTransferFiles
			// 
			this.gvTransferFiles.BehaviorOptions = DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoShowMRUColumnsMenu |  DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoSelectRowWhenClickOnGroupRow |  DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoSelectAllInEditor |  DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoFocusNewRow |  DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowChangeColumnCaption |  DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowIncrementalSearch |  DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowDynamicListSource |  DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowChangeColumnCaptionByText |  DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowEditAttributes;
			this.gvTransferFiles.Columns.AddRange(new GridColumn[] {
            this.gcNeedProcess,
            this.gcFilesCompare,
            this.gcLocalFilePath,
            this.gcLocalFileName,
            this.gcLocalFileDate,
            this.gcLocalFileSize,
            this.gcLocalFileSizeEx,
            this.gcRemoteFilePath,
            this.gcRemoteFileName,
            this.gcRemoteFileDate,
            this.gcRemoteFileSize,
            this.gcRemoteFileSizeEx,
            this.gcOverrideOption,
            this.gcActionNameList,
            this.gcIsLocalFile});
			this.gvTransferFiles.DefaultEdit = this.riTextEdit;
			this.gvTransferFiles.Name = "gvTransferFiles";
			this.gvTransferFiles.VertScrollTipFieldName = null;
			this.gvTransferFiles.ViewOptions = DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowIndicator |  DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowColumnHeaders |  DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ColumnAutoWidth |  DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.RowAutoHeight;
			// 
			// gcNeedProcess
			// 
			this.gcNeedProcess.ColumnEdit = this.riCheckEdit;
			this.gcNeedProcess.FieldName = "NeedProcess";
			this.gcNeedProcess.FormatString = "";
			this.gcNeedProcess.Name = "gcNeedProcess";
			this.gcNeedProcess.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)(((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered |  DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | (DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm)));
			this.gcNeedProcess.VisibleIndex = 0;
			this.gcNeedProcess.Width = 20;
			// 
			// gcFilesCompare
			// 
			this.gcFilesCompare.Caption = "Files Compare";
			this.gcFilesCompare.FieldName = "FilesCompare";
			this.gcFilesCompare.Name = "gcFilesCompare";
			this.gcFilesCompare.VisibleIndex = 1;
			this.gcFilesCompare.Width = 80;
			// 
			// gcLocalFilePath
			// 
			this.gcLocalFilePath.Caption = "Local File Path";
			this.gcLocalFilePath.ColumnEdit = this.riTextEdit;
			this.gcLocalFilePath.FieldName = "LocalFilePath";
			this.gcLocalFilePath.Name = "gcLocalFilePath";
			this.gcLocalFilePath.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm));
			this.gcLocalFilePath.VisibleIndex = 2;
			this.gcLocalFilePath.Width = 150;
			// 
			// gcLocalFileName
			// 
			this.gcLocalFileName.Caption = "Local File Name";
			this.gcLocalFileName.ColumnEdit = this.riTextEditNumericReadOnly;
			this.gcLocalFileName.FieldName = "LocalFileName";
			this.gcLocalFileName.Name = "gcLocalFileName";
			this.gcLocalFileName.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm));
			this.gcLocalFileName.VisibleIndex = 3;
			this.gcLocalFileName.Width = 100;
			// 
			// gcLocalFileDate
			// 
			this.gcLocalFileDate.Caption = "Local File Date";
			this.gcLocalFileDate.FieldName = "LocalFileDate";
			this.gcLocalFileDate.FormatString = "";
			this.gcLocalFileDate.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcLocalFileDate.Name = "gcLocalFileDate";
			this.gcLocalFileDate.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanEdited | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm));
			this.gcLocalFileDate.StyleName = "NumericDateShow";
			this.gcLocalFileDate.VisibleIndex = 4;
			this.gcLocalFileDate.Width = 120;
			// 
			// gcLocalFileSize
			// 
			this.gcLocalFileSize.Caption = "Local File Size";
			this.gcLocalFileSize.FieldName = "gcLocalFileSize";
			this.gcLocalFileSize.FormatString = "Value ###,###,###,###,###;Value 0 is zero";
			this.gcLocalFileSize.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.Numeric;
			this.gcLocalFileSize.Name = "gcLocalFileSize";
			this.gcLocalFileSize.StyleName = "NumericDateShow";
			this.gcLocalFileSize.Width = 65;
			// 
			// gcLocalFileSizeEx
			// 
			this.gcLocalFileSizeEx.Caption = "Local File Size";
			this.gcLocalFileSizeEx.FieldName = "LocalFileSizeEx";
			this.gcLocalFileSizeEx.FormatString = "###,###,###,###,##0";
			this.gcLocalFileSizeEx.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.Numeric;
			this.gcLocalFileSizeEx.Name = "gcLocalFileSizeEx";
			this.gcLocalFileSizeEx.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanEdited | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm));
			this.gcLocalFileSizeEx.StyleName = "NumericDateShow";
			this.gcLocalFileSizeEx.VisibleIndex = 5;
			this.gcLocalFileSizeEx.Width = 85;
			// 
			// gcRemoteFilePath
			// 
			this.gcRemoteFilePath.Caption = "Remote File Path";
			this.gcRemoteFilePath.FieldName = "RemoteFilePath";
			this.gcRemoteFilePath.Name = "gcRemoteFilePath";
			this.gcRemoteFilePath.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm));
			this.gcRemoteFilePath.VisibleIndex = 6;
			this.gcRemoteFilePath.Width = 150;
			// 
			// gcRemoteFileName
			// 
			this.gcRemoteFileName.Caption = "Remote File Name";
			this.gcRemoteFileName.FieldName = "RemoteFileName";
			this.gcRemoteFileName.Name = "gcRemoteFileName";
			this.gcRemoteFileName.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm));
			this.gcRemoteFileName.VisibleIndex = 7;
			this.gcRemoteFileName.Width = 100;
			// 
			// gcRemoteFileDate
			// 
			this.gcRemoteFileDate.Caption = "Remote File Date";
			this.gcRemoteFileDate.FieldName = "RemoteFileDate";
			this.gcRemoteFileDate.FormatString = "";
			this.gcRemoteFileDate.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcRemoteFileDate.Name = "gcRemoteFileDate";
			this.gcRemoteFileDate.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm));
			this.gcRemoteFileDate.StyleName = "NumericDateShow";
			this.gcRemoteFileDate.VisibleIndex = 8;
			this.gcRemoteFileDate.Width = 120;
			// 
			// gcRemoteFileSize
			// 
			this.gcRemoteFileSize.Caption = "Remote File Size";
			this.gcRemoteFileSize.FieldName = "gcRemoteFileSizeEx";
			this.gcRemoteFileSize.Name = "gcRemoteFileSize";
			this.gcRemoteFileSize.StyleName = "NumericDateShow";
			// 
			// gcRemoteFileSizeEx
			// 
			this.gcRemoteFileSizeEx.Caption = "Remote File Size";
			this.gcRemoteFileSizeEx.FieldName = "RemoteFileSizeEx";
			this.gcRemoteFileSizeEx.FormatString = "###,###,###,###,##0";
			this.gcRemoteFileSizeEx.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.Numeric;
			this.gcRemoteFileSizeEx.Name = "gcRemoteFileSizeEx";
			this.gcRemoteFileSizeEx.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanEdited | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm));
			this.gcRemoteFileSizeEx.StyleName = "NumericDateShow";
			this.gcRemoteFileSizeEx.VisibleIndex = 9;
			this.gcRemoteFileSizeEx.Width = 92;
			// 
			// gcOverrideOption
			// 
			this.gcOverrideOption.Caption = "Override Option";
			this.gcOverrideOption.ColumnEdit = this.riComboEdit;
			this.gcOverrideOption.FieldName = "OverrideOption";
			this.gcOverrideOption.Name = "gcOverrideOption";
			this.gcOverrideOption.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm));
			this.gcOverrideOption.VisibleIndex = 10;
			this.gcOverrideOption.Width = 125;
			// 
			// gcActionNameList
			// 
			this.gcActionNameList.Caption = "Used In Action";
			this.gcActionNameList.FieldName = "ActionNameList";
			this.gcActionNameList.Name = "gcActionNameList";
			this.gcActionNameList.Options = (DevExpress.XtraGrid.Columns.ColumnOptions)((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm));
			this.gcActionNameList.VisibleIndex = 11;
			this.gcActionNameList.Width = 250;
			// 
			// gcIsLocalFile
			// 
			this.gcIsLocalFile.Caption = "Is Local File";
			this.gcIsLocalFile.FieldName = "IsLocalFile";
			this.gcIsLocalFile.Name = "gcIsLocalFile";
			// 
			// btTransfer
			// 
			this.btTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btTransfer.Location = new System.Drawing.Point(3144, 7);
			this.btTransfer.Name = "btTransfer";
			this.btTransfer.TabIndex = 3;
			this.btTransfer.Text = "Transfer";

			this.btSelectAll.Location = new System.Drawing.Point(8, 7);
			this.btSelectAll.Name = "btSelectAll";
			this.btSelectAll.TabIndex = 0;
			this.btSelectAll.Text = "Select All";
			this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);

			this.btUnselectAll.Location = new System.Drawing.Point(88, 7);
			this.btUnselectAll.Name = "btUnselectAll";
			this.btUnselectAll.TabIndex = 1;
			this.btUnselectAll.Text = "Clear All";
			this.btUnselectAll.Click += new System.EventHandler(this.btUnselectAll_Click);
			// 
			// CxAbstractTransferFileListDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(748, 330);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.pnMain,
            this.pnBottom,
            this.barDockControl3,
            this.barDockControl4,
            this.barDockControl2,
            this.barDockControl1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.KeyPreview = true;
			this.Name = "CxAbstractTransferFileListDialog";
			this.Text = "Transfer Files";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CxAbstractTransferFileListDialog_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CxAbstractTransferFileListDialog_Closing);
			this.Load += new System.EventHandler(this.CxAbstractTransferFileListDialog_Load);
			this.Leave += new System.EventHandler(this.edRemoteDirectory_Leave);
			this.TextChanged += new System.EventHandler(this.edRemoteDirectory_TextChanged);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.riCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEdit_ReadOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEditNumericReadOnly)).EndInit();
			this.pnTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edLocalDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRemoteDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).EndInit();
			this.pnGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdTransferFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransferFiles)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// The combo is registered and filled before the base reads the definition, so the
        /// connection list exists when base values are applied. The flag is reset afterwards, so
        /// TextChanged events raised while the editors were being filled do not trigger a refresh
        /// on the first Leave.
        /// </summary>
        protected override void ReadDataFromDefinition(IxDefinition definition)
        {
            CxConnectionComboBoxWrapper.Register(cbConnectionName, NxConnectionType.ServerConnection);
            LoadConnections();
            base.ReadDataFromDefinition(definition);
            m_ChangeRootDir = false;
        }

		protected override void AlterContents()
		{
			base.AlterContents();
            // InitDataTable must run before SetInitialState. LoadData indexes rows by column field
            // name, and that fails while the table has no columns.
            if (!CxUtils.IsInDesignerMode())
			{
                InitDataTable();
                SetInitialState();
                CxUtils.DeleteExtraButtons(edRemoteDirectory, 1);
                CxUtils.DeleteExtraButtons(edLocalDirectory, 1);
                CxUtils.DeleteExtraButtons(cbConnectionName, 3);
                CxUtils.DeleteDuplicatedComboItems(riComboEdit);
                gcNeedProcess.Caption = " ";
                Icon = CxUtils.MainForm.Icon;
			}
			// Transfer takes the place of the hidden OK button. The remote editor is placed 10 px
			// right of the combo and stretched to 5 px short of Refresh. For example, a combo at
			// Left 10 with Width 286 puts the editor at 306, and Refresh at 665 gives it a width
			// of 354.
			btOk.Visible = false;
			btTransfer.Left = btOk.Left;
			btTransfer.Top = btOk.Top;
            
            btRefresh.Left = btCancel.Left;
            edRemoteDirectory.Left = cbConnectionName.Left + cbConnectionName.Width + 10;
            lbRemoteDirectory.Left = edRemoteDirectory.Left;
            edRemoteDirectory.Width = btRefresh.Left - edRemoteDirectory.Left - 5;
            
        }

        /// <summary>
        /// The cast throws if Definition holds any other definition type.
        /// </summary>
        protected CxAbstractTransferFileListDefinition TransferFileListDefinition
        {
            get {return (CxAbstractTransferFileListDefinition)Definition;}
            set {Definition = value;}
        }
        
        /// <summary>
        /// Rebuilds every row from the definition, so grid edits not yet pushed by UpdateData are
        /// lost. RefreshData and SelectUnselectAll call UpdateData first for this reason.
        /// </summary>
        protected void LoadData()
        {
            m_Table.Rows.Clear();
            foreach (CxAbstractTransferFile2 file in TransferFileListDefinition.TransferFilesList)
                m_Table.Rows.Add(CreateDataRow(file));
        	gdTransferFiles.DataSource = m_Table;
        }

        /// <summary>
        /// A second call would throw, because a DataTable rejects duplicate column names.
        /// </summary>
        protected void InitDataTable ()
        {
        	m_Table.Columns.Add(gcNeedProcess.FieldName, gcNeedProcess.ColumnType);
			m_Table.Columns.Add(gcLocalFilePath.FieldName, gcLocalFilePath.ColumnType);
			m_Table.Columns.Add(gcLocalFileName.FieldName, gcLocalFileName.ColumnType);
			m_Table.Columns.Add(gcLocalFileDate.FieldName, gcLocalFileDate.ColumnType);
            m_Table.Columns.Add(gcLocalFileSize.FieldName, gcLocalFileSize.ColumnType);
            m_Table.Columns.Add(gcLocalFileSizeEx.FieldName, gcLocalFileSizeEx.ColumnType);
			m_Table.Columns.Add(gcRemoteFilePath.FieldName, gcRemoteFilePath.ColumnType);
			m_Table.Columns.Add(gcRemoteFileName.FieldName, gcRemoteFileName.ColumnType);
			m_Table.Columns.Add(gcRemoteFileDate.FieldName, gcRemoteFileDate.ColumnType);
            m_Table.Columns.Add(gcRemoteFileSize.FieldName, gcRemoteFileSize.ColumnType);
            m_Table.Columns.Add(gcRemoteFileSizeEx.FieldName, gcRemoteFileSizeEx.ColumnType);
			m_Table.Columns.Add(gcOverrideOption.FieldName, gcOverrideOption.ColumnType);
			m_Table.Columns.Add(gcActionNameList.FieldName, gcActionNameList.ColumnType);
			m_Table.Columns.Add(gcFilesCompare.FieldName, gcFilesCompare.ColumnType);
			m_Table.Columns.Add(gcIsLocalFile.FieldName, gcIsLocalFile.ColumnType);
		}

		protected DataRow CreateDataRow (CxAbstractTransferFile2 file)
		{
			// A date cell is set only when the source text is non-empty; otherwise it keeps
			// DBNull.Value, which NeedToTransfer checks for.
			DataRow row = m_Table.NewRow();
			row[gcNeedProcess.FieldName] = file.NeedProcess;
			row[gcLocalFilePath.FieldName] = file.LocalPath;
			row[gcLocalFileName.FieldName] = file.LocalFileName;
			if (CxUtils.NotEmpty(file.LocalFileDate))
				row[gcLocalFileDate.FieldName] = CxUtils.ParseDateTime(file.LocalFileDate);
			row[gcLocalFileSize.FieldName] = file.LocalFileSize;
			// Int64.Parse throws on a non-numeric size. A
			// null or empty size is replaced by "0" first.
			row[gcLocalFileSizeEx.FieldName] = Int64.Parse(CxUtils.Nvl(file.LocalFileSize, "0"));
			row[gcRemoteFilePath.FieldName] = file.RemotePath;
			row[gcRemoteFileName.FieldName] = file.RemoteFileName;
			if (CxUtils.NotEmpty(file.RemoteFileDate))
				row[gcRemoteFileDate.FieldName] = CxUtils.ParseDateTime(file.RemoteFileDate);
			row[gcRemoteFileSize.FieldName] = file.RemoteFileSize;
			row[gcRemoteFileSizeEx.FieldName] = Int64.Parse(CxUtils.Nvl(file.RemoteFileSize, "0"));
			// The option is stored as text so the combo editor can show it. UpdateData and
			// NeedToTransfer turn it back with StringToNxOverrideOption.
			row[gcOverrideOption.FieldName] = CxAbstractTransferFile.NxOverrideOptionToString(file.OverrideOption);
			row[gcActionNameList.FieldName] = file.ActionNameList;
			row[gcFilesCompare.FieldName] = file.FilesCompare;
			row[gcIsLocalFile.FieldName] = file.IsLocalFile;
			return row;
		}

        /// <summary>
        /// An empty info string shows "Ready". At zero progress the bar's text colour equals its
        /// back colour, which hides the title. DoEvents repaints the status bar while long work
        /// holds the UI thread.
        /// </summary>
        protected void SetProgress ( int currProgress, string progressInfo )
        {
            biStatusInfo.Caption = progressInfo != "" ? progressInfo : "Ready";
            biProgressBar.Edit.Properties.Style.ForeColor = currProgress > 0 ? System.Drawing.Color.White : biProgressBar.Edit.Properties.Style.BackColor;
            biProgressBar.EditValue = currProgress.ToString();
            System.Windows.Forms.Application.DoEvents();
        }

        protected void SetInitialState()
        {
            SetProgress(0,"");
			LoadData();
        }

        protected void LoadConnections ()
        {
            CxUtils.PopulateDxComboBox (cbConnectionName, CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].ConnectionList);
        }

    	void btRefresh_Click(object sender, System.EventArgs e)
		{
			RefreshData();
		}

		protected void RefreshData()
		{
			// The focused row handle is captured before LoadData replaces the rows.
			int rowHandle;
			using (CxBaseForm.CxWaitCursor waitCursor = new CxBaseForm.CxWaitCursor())
			{

				rowHandle = gvTransferFiles.FocusedRowHandle;
				// Remapping comes first. UpdateData then writes the old rows' check marks and
				// override choices into the remapped definition, and LoadData shows the result.
				TransferFileListDefinition.MapFiles(this["RemoteDirectory"],this["LocalDirectory"]);
				UpdateData();
				LoadData();
				// The old focus is kept if it is still in range. If 7 was focused and only 5 rows
				// remain, focus moves to row 0. With no rows, focus is left alone.
				if (rowHandle < gvTransferFiles.RowCount)
					gvTransferFiles.FocusedRowHandle = rowHandle;
				else if (gvTransferFiles.RowCount > 0)
					gvTransferFiles.FocusedRowHandle = 0;
			}
		}
		
		protected void UpdateData()
		{
			bool isLocalFile;
			string remoteFileName;
			string remotePath;
			string localFileName;
			string localPath;
			string needProcess;
			NxOverrideOption overrideOption;

			foreach (DataRow row in m_Table.Rows)
			{
				// The casts throw if a cell holds DBNull, so every row must carry these values
				// from CreateDataRow.
				isLocalFile = (bool)row[gcIsLocalFile.FieldName];
				needProcess = (string)row[gcNeedProcess.FieldName];
				overrideOption = CxAbstractTransferFile.StringToNxOverrideOption(row[gcOverrideOption.FieldName].ToString());
				if (isLocalFile)
				{
					localFileName = (string)row[gcLocalFileName.FieldName];
					localPath = (string)row[gcLocalFilePath.FieldName];
					remoteFileName = (string)row[gcRemoteFileName.FieldName];
					remotePath = (string)row[gcRemoteFilePath.FieldName];
				}
				else
				{
					localFileName = (string)row[gcRemoteFileName.FieldName];
					localPath = (string)row[gcRemoteFilePath.FieldName];
					remoteFileName = (string)row[gcLocalFileName.FieldName];
					remotePath = (string)row[gcLocalFilePath.FieldName];
				}
				TransferFileListDefinition.Update(localFileName,localPath,isLocalFile,needProcess,overrideOption,remoteFileName,remotePath);
			}
		}

    	void btSelectAll_Click(object sender, System.EventArgs e)
		{
			SelectUnselectAll(true);
		}

		/// <summary>
		/// Edits are pushed before the selection change so that override choices made in the grid
		/// survive the reload.
		/// </summary>
		protected void SelectUnselectAll(bool select)
		{
			UpdateData();
			TransferFileListDefinition.SelectAllToProcess(select);
			LoadData();
		}

		void btUnselectAll_Click(object sender, System.EventArgs e)
		{
			SelectUnselectAll(false);
		}

		/// <summary>
		/// The form's own Leave and TextChanged events are also wired to this handler and the next
		/// one in InitializeComponent. With an empty directory the flag stays set, so the next
		/// Leave shows the error again.
		/// </summary>
		void edRemoteDirectory_Leave(object sender, System.EventArgs e)
		{
			if (m_ChangeRootDir)
				if (CxUtils.IsEmpty(this["RemoteDirectory"]))
				{
					MessageBox.Show(this,"Please select Remote Directory.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					edRemoteDirectory.Focus();
				}
				else
				{
					RefreshData();
					m_ChangeRootDir = false;
				}
		}
		
		void edRemoteDirectory_TextChanged(object sender, System.EventArgs e)
		{
			m_ChangeRootDir = true;
		}

		/// <summary>
		/// Closing saves the form position and grid layout, and Load restores them, as a matching
		/// pair.
		/// </summary>
		void CxAbstractTransferFileListDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SaveFormPosition();
			SaveDxGridProps(gdTransferFiles);
		}

		void CxAbstractTransferFileListDialog_Load(object sender, System.EventArgs e)
		{
			RestoreFormPosition();
			RestoreDxGridProps(gdTransferFiles);	
		}

		/// <summary>
		/// Delegate that fills the tree drop-down. Only a TreeView is handled. Each folder's parent
		/// is found by node Tag, so a parent must come before its children in Folders; otherwise
		/// the child becomes a top-level node labelled with its whole relative path. The first
		/// folder is always treated as a root.
		/// </summary>
		protected void LoadData(Control dataPresentationControl)
		{
			if (dataPresentationControl is TreeView)
			{
				string remoteFilePath = TransferFileListDefinition.RemoteFileSystem.RootPath;
				bool isFirst = true;
				TreeView treeView = (TreeView)dataPresentationControl;
            	foreach (CxFolderDefinition2 folderDef in TransferFileListDefinition.RemoteFileSystem.Folders)
                {
	                string relPath = CxUtils.GetPathWithCorrectDirSeparator(folderDef.GetRelativePath(remoteFilePath));
	                string relParentPath = isFirst ? "" : CxUtils.GetPathWithCorrectDirSeparator(folderDef.GetRelativeParentPath(remoteFilePath));
	                isFirst = false;
	                TreeNode parentNode = CxTreeDropDownForm.GetTreeNodeByTag(relParentPath,treeView);
	                TreeNode node = null;
	                if (parentNode == null)
	                	node = treeView.Nodes.Add(relPath);
	                else
	                	node = parentNode.Nodes.Add(folderDef.Name);
	                node.Tag = relPath;
					node.ImageIndex = FOLDER_ICON;
	                // The node matching the current remote directory text is preselected.
	                if (relPath == this["RemoteDirectory"])
	                	treeView.SelectedNode = node;
                }
			}
		}

		void edRemoteDirectory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonClickEventArgs e)
		{
            SelectRemoteDirectory();
		}
		
        protected void SelectRemoteDirectory()
        {
            object obj = CxTreeDropDownForm.SelectDirectory(edRemoteDirectory,new DxLoadDataDelegate(LoadData));
            // A refresh runs only when the chosen node's Tag differs from the current text.
            // DoEvents lets the editor repaint the new text before the wait cursor. The flag is
            // cleared because setting Text raised TextChanged.
            if (obj != null && obj is TreeNode && edRemoteDirectory.Text != ((TreeNode)obj).Tag.ToString())
            {
            	edRemoteDirectory.Text = ((TreeNode)obj).Tag.ToString();
            	Application.DoEvents();
				RefreshData();
				m_ChangeRootDir = false;
            }
        }		

		void edLocalDirectory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonClickEventArgs e)
		{
			SelectLocalDir();
		}

		protected void SelectLocalDir()
		{
			// The directory is compared before and after browsing, so cancelling or choosing the
			// same folder causes no refresh.
			string oldLocalDir = this["LocalDirectory"] ;
			CxUtils.BrowseForFolder(edLocalDirectory,"Browse Local Directory");
			if (oldLocalDir != this["LocalDirectory"])
			{
            	Application.DoEvents();
				RefreshData();
				m_ChangeRootDir = false;
			}
		}

		/// <summary>
		/// Same rule as the remote editor: refresh only after a change, and refuse an empty
		/// directory.
		/// </summary>
		void edLocalDirectory_Leave(object sender, System.EventArgs e)
		{
			if (m_ChangeRootDir)
				if (CxUtils.IsEmpty(this["LocalDirectory"]))
				{
					MessageBox.Show(this,"Please select Local Directory.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					edLocalDirectory.Focus();
				}
				else
				{
					RefreshData();
					m_ChangeRootDir = false;
				}
		}

		void edLocalDirectory_TextChanged(object sender, System.EventArgs e)
		{
			m_ChangeRootDir = true;
		}
		
		void cbConnectionName_ValueChanged(object sender, System.EventArgs e)
		{
			// A download needs both directories before a refresh. An upload needs only the remote
			// one. Otherwise the new connection is applied to the definition without a refresh.
			if (CxUtils.NotEmpty(this["RemoteDirectory"]) && CxUtils.NotEmpty(this["LocalDirectory"]) && TransferFileListDefinition.TransferType == NxTransferType.Download
				|| CxUtils.NotEmpty(this["RemoteDirectory"]) && TransferFileListDefinition.TransferType == NxTransferType.Upload)
			{
				Application.DoEvents();
				using (new CxBaseForm.CxWaitCursor())
				{
					// The connection is assigned before RefreshData, so the definition holds it
					// when MapFiles runs.
					TransferFileListDefinition.Connection = Connection;
					RefreshData ();	
				}
			}
			else
				TransferFileListDefinition.Connection = Connection;
		}

		void CxAbstractTransferFileListDialog_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set, so F5 reaches the form from any focused control.
			if (e.KeyCode == Keys.F5)
				RefreshData();
		}

		void edRemoteDirectory_KeyDown(object sender, KeyEventArgs e)
		{
			// && binds tighter than ||: either F4 without Alt, or Alt+Down, opens the tree picker.
			if (e.KeyCode == Keys.F4 && !e.Alt || e.Alt && e.KeyCode == Keys.Down)
				SelectRemoteDirectory();
		}
		
		public bool NeedToTransfer (DataRow row)
		{
			string FilesCompare = row[gcFilesCompare.FieldName].ToString();
			NxOverrideOption OverrideOption = CxAbstractTransferFile.StringToNxOverrideOption(row[gcOverrideOption.FieldName].ToString());
			
			// A new file is always transferred. Otherwise, Always gives true and Never gives
			// false, and any option other than IfDateLater also falls through to true.
			if (FilesCompare == NxFilesCompare.New.ToString())
				return true;
            if (OverrideOption == NxOverrideOption.Always) 
            	return true;
			else if (OverrideOption == NxOverrideOption.Never)
            	return false;
            else 
            {
				if (OverrideOption == NxOverrideOption.IfDateLater)
				{
					bool IsLocalFile = (bool)row[gcIsLocalFile.FieldName];
					DateTime LocalFileDate = DateTime.Now;
					DateTime RemoteFileDate = DateTime.Now;
					// An unset DataRow cell holds DBNull.Value, so a row built without a date
					// keeps the default above.
					if (row[gcLocalFileDate.FieldName] != null && row[gcLocalFileDate.FieldName] != DBNull.Value)
						LocalFileDate = (DateTime)row[gcLocalFileDate.FieldName];
					if (row[gcRemoteFileDate.FieldName] != null && row[gcRemoteFileDate.FieldName] != DBNull.Value)
						RemoteFileDate = (DateTime)row[gcRemoteFileDate.FieldName];
					// A local-file row transfers only if the local date is later, and any other
					// row only if the remote date is later. Equal dates give false in both cases.
					// For example, local 10:00 and remote 09:00 gives true for a local-file row
					// and false otherwise. A missing date takes the current time.
					if (IsLocalFile && LocalFileDate > RemoteFileDate)
		            	return true;
					if (IsLocalFile && LocalFileDate <= RemoteFileDate)
		            	return false;
					if (!IsLocalFile && LocalFileDate < RemoteFileDate)
		            	return true;
					if (!IsLocalFile && LocalFileDate >= RemoteFileDate)
		            	return false;
				}
				return true;
			}
		}
		
		void edLocalDirectory_KeyDown(object sender, KeyEventArgs e)
		{
			// Same keys as the remote editor: F4 without Alt, or Alt+Down, opens the folder
			// browser.
			if (e.KeyCode == Keys.F4 && !e.Alt || e.Alt && e.KeyCode == Keys.Down)
				SelectLocalDir();
		}
	}
	#endregion
}
