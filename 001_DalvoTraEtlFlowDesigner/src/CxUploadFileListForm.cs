/*
 * Lets the user add local files to a transfer list and upload the rows marked for processing to a
 * remote directory, with a progress bar. It builds on the shared transfer-list dialog, and two
 * members of that dialog carry the state: TransferFileListDefinition holds the file entries and
 * m_Table holds the grid rows built from them. AlterContents rearranges the inherited layout for
 * uploading. AddUploadFiles puts new entries into both the definition and the table. Upload then
 * walks the table rows to send the files and report progress.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Scrolling;

namespace DalvoTra.EtlFlowDesigner
{
    /// <summary>
    /// Summary description for CxUploadFileListForm.
    /// </summary>
    public class CxUploadFileListForm : DalvoTra.EtlFlowDesigner.CxAbstractTransferFileListDialog
    {
        /// <summary>
        /// Added to the bottom panel here; AlterContents moves it at runtime beside btUnselectAll.
        /// </summary>
        protected System.Windows.Forms.Button btAddFile;
        protected System.Windows.Forms.OpenFileDialog ofDlg;

        private System.ComponentModel.Container components = null;

        public CxUploadFileListForm()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxUploadFileListForm));
            this.btAddFile = new System.Windows.Forms.Button();
            this.ofDlg = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.m_Table)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riProgressBar1)).BeginInit();
            this.pnGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdTransferFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransferFiles)).BeginInit();
            this.pnTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEdit_ReadOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRemoteDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEditNumericReadOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edLocalDirectory)).BeginInit();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // riCheckEdit
            // 
            this.riCheckEdit.Properties.AllowFocused = false;
            this.riCheckEdit.Properties.AutoHeight = false;
            this.riCheckEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riCheckEdit.Properties.CheckAlign = DevExpress.XtraEditors.Controls.CheckAlignStyles.Right;
            this.riCheckEdit.Properties.ValueChecked = "True";
            this.riCheckEdit.Properties.ValueUnchecked = "False";
            // 
            // riProgressBar
            // 
            this.riProgressBar.Properties.BorderSides = DevExpress.XtraEditors.Controls.BorderSide.None;
            this.riProgressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Persistent.ProgressViewStyle.Solid;
            this.riProgressBar.Properties.ShowTitle = true;
            // 
            // riComboBox
            // 
            this.riComboBox.Properties.AllowFocused = false;
            this.riComboBox.Properties.AutoHeight = false;
            this.riComboBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riComboBox.Properties.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.riComboBox.Properties.CycleOnDblClick = false;
            this.riComboBox.Properties.DropDownRows = 3;
            this.riComboBox.Properties.HideSelection = false;
            this.riComboBox.Properties.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later")});
            this.riComboBox.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
            this.riComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.riComboBox.Properties.UseCtrlScroll = true;
            // 
            // barDockControl1
            // 
            this.barDockControl1.Visible = true;
            // 
            // barDockControl2
            // 
            this.barDockControl2.Visible = true;
            // 
            // barDockControl3
            // 
            this.barDockControl3.Visible = true;
            // 
            // barDockControl4
            // 
            this.barDockControl4.Visible = true;
            // 
            // riProgressBar1
            // 
            this.riProgressBar1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.riProgressBar1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Persistent.ProgressViewStyle.Solid;
            this.riProgressBar1.Properties.ShowTitle = true;
            this.riProgressBar1.Properties.Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.MenuText);
            // 
            // pnGrid
            // 
            this.pnGrid.Location = new System.Drawing.Point(0, 51);
            this.pnGrid.Size = new System.Drawing.Size(702, 164);
            this.pnGrid.Visible = true;
            // 
            // gdTransferFiles
            // 
            this.gdTransferFiles.Size = new System.Drawing.Size(702, 164);
            this.gdTransferFiles.Styles.AddReplace("EvenRow", new DevExpress.Utils.ViewStyle("EvenRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", 0, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.OldLace, System.Drawing.SystemColors.WindowText));
            this.gdTransferFiles.Styles.AddReplace("HideSelectionRow", new DevExpress.Utils.ViewStyle("HideSelectionRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseImage, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlText));
            this.gdTransferFiles.Styles.AddReplace("HorzLine", new DevExpress.Utils.ViewStyle("HorzLine", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight));
            this.gdTransferFiles.Styles.AddReplace("NumericDateShow", new DevExpress.Utils.ViewStyle("NumericDateShow", "", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
            this.gdTransferFiles.Styles.AddReplace("FocusedRow", new DevExpress.Utils.ViewStyle("FocusedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseImage, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Info, System.Drawing.SystemColors.ControlText));
            this.gdTransferFiles.Styles.AddReplace("VertLine", new DevExpress.Utils.ViewStyle("VertLine", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight));
            this.gdTransferFiles.Styles.AddReplace("FocusedCell", new DevExpress.Utils.ViewStyle("FocusedCell", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseImage, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Info, System.Drawing.SystemColors.WindowText));
            this.gdTransferFiles.Visible = true;
            // 
            // gvTransferFiles
            // 
            this.gvTransferFiles.DefaultEdit = this.riTextEdit_ReadOnly;
            this.gvTransferFiles.IndicatorWidth = 10;
            this.gvTransferFiles.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.gvTransferFiles.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)(10628));
            this.gcLocalFilePath.ColumnEdit = null;
            this.gcLocalFileName.ColumnEdit = null;
            this.gcRemoteFilePath.ColumnEdit = this.riTextEdit;
            this.gcRemoteFileName.ColumnEdit = this.riTextEdit;
            this.gcLocalFileDate.Options = DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInColumnChooser;
            this.gcRemoteFileDate.Options = DevExpress.XtraGrid.Columns.ColumnOptions.CanFocused | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInColumnChooser;
            // 
            // pnTop
            // 
            this.pnTop.Size = new System.Drawing.Size(702, 51);
            this.pnTop.Visible = true;
            // 
            // btTransfer
            // 
            this.btTransfer.Location = new System.Drawing.Point(360, 9);
            this.btTransfer.TabIndex = 3;
            this.btTransfer.Text = "Upload";
            this.btTransfer.Visible = true;
            this.btTransfer.Click += new System.EventHandler(this.btTransfer_Click);
            // 
            // riTextEdit_ReadOnly
            // 
            this.riTextEdit_ReadOnly.Properties.AllowFocused = false;
            this.riTextEdit_ReadOnly.Properties.AutoHeight = false;
            this.riTextEdit_ReadOnly.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riTextEdit_ReadOnly.Properties.ReadOnly = true;
            // 
            // riTextEdit
            // 
            this.riTextEdit.Properties.AllowFocused = false;
            this.riTextEdit.Properties.AutoHeight = false;
            this.riTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // cbConnectionName
            // 
            this.cbConnectionName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cbConnectionName.Properties.CycleOnDblClick = false;
            this.cbConnectionName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.cbConnectionName.Properties.ShowPopupShadow = false;
            this.cbConnectionName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbConnectionName.TabIndex = 1;
            this.cbConnectionName.Visible = true;
            // 
            // lbConnectionName
            // 
            this.lbConnectionName.TabIndex = 0;
            this.lbConnectionName.Visible = true;
            // 
            // edRemoteDirectory
            // 
            this.edRemoteDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.edRemoteDirectory.Location = new System.Drawing.Point(315, 23);
            this.edRemoteDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edRemoteDirectory.Size = new System.Drawing.Size(200, 21);
            this.edRemoteDirectory.TabIndex = 3;
            this.edRemoteDirectory.Visible = true;
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(519, 22);
            this.btRefresh.TabIndex = 6;
            this.btRefresh.Visible = true;
            // 
            // riComboEdit
            // 
            this.riComboEdit.Properties.AllowFocused = false;
            this.riComboEdit.Properties.AutoHeight = false;
            this.riComboEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OutlookDropDown)});
            this.riComboEdit.Properties.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.riComboEdit.Properties.CycleOnDblClick = false;
            this.riComboEdit.Properties.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Always override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Never override"),
            new DevExpress.XtraEditors.Controls.ComboBoxItem("Override if file date later")});
            this.riComboEdit.Properties.Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText);
            this.riComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.riComboEdit.Properties.UseCtrlScroll = true;
            // 
            // lbRemoteDirectory
            // 
            this.lbRemoteDirectory.Location = new System.Drawing.Point(315, 8);
            this.lbRemoteDirectory.TabIndex = 2;
            this.lbRemoteDirectory.Visible = true;
            // 
            // btSelectAll
            // 
            this.btSelectAll.Visible = true;
            // 
            // btUnselectAll
            // 
            this.btUnselectAll.Visible = true;
            // 
            // riTextEditNumericReadOnly
            // 
            this.riTextEditNumericReadOnly.Properties.AllowFocused = false;
            this.riTextEditNumericReadOnly.Properties.AutoHeight = false;
            this.riTextEditNumericReadOnly.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riTextEditNumericReadOnly.Properties.Format = ((System.IFormatProvider)(resources.GetObject("riTextEditNumericReadOnly.Properties.Format")));
            this.riTextEditNumericReadOnly.Properties.FormatString = "###,###,###,###,###";
            this.riTextEditNumericReadOnly.Properties.MaskData.EditMask = "###,###,###,###,###";
            this.riTextEditNumericReadOnly.Properties.ReadOnly = true;
            // 
            // lbLocalDirectory
            // 
            this.lbLocalDirectory.TabIndex = 4;
            this.lbLocalDirectory.Visible = true;
            // 
            // edLocalDirectory
            // 
            this.edLocalDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edLocalDirectory.Size = new System.Drawing.Size(0, 21);
            this.edLocalDirectory.TabIndex = 5;
            this.edLocalDirectory.Visible = true;
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.Add(this.btAddFile);
            this.pnBottom.Location = new System.Drawing.Point(0, 215);
            this.pnBottom.Size = new System.Drawing.Size(702, 39);
            this.pnBottom.TabIndex = 0;
            this.pnBottom.Visible = true;
            // 
            // pnMain
            // 
            this.pnMain.Size = new System.Drawing.Size(702, 215);
            this.pnMain.Visible = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(312, 9);
            this.btOk.TabIndex = 3;
            this.btOk.Visible = true;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(442, 9);
            this.btCancel.TabIndex = 4;
            this.btCancel.Visible = true;
            // 
            // btAddFile
            // 
            this.btAddFile.Location = new System.Drawing.Point(167, 7);
            this.btAddFile.Name = "btAddFile";
            this.btAddFile.Size = new System.Drawing.Size(80, 23);
            this.btAddFile.TabIndex = 2;
            this.btAddFile.Text = "Add File(s)...";
            this.btAddFile.Click += new System.EventHandler(this.btAddFile_Click);
            // 
            // ofDlg
            // 
            this.ofDlg.Filter = "All files (*.*)|*.*";
            this.ofDlg.Multiselect = true;
            this.ofDlg.ShowReadOnly = true;
            this.ofDlg.Title = "Add Files ";
            // 
            // CxUploadFileListForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(702, 275);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnMain,
                                                                          this.pnBottom,
                                                                          this.barDockControl3,
                                                                          this.barDockControl4,
                                                                          this.barDockControl2,
                                                                          this.barDockControl1});
            this.MinimumSize = new System.Drawing.Size(700, 300);
            this.Name = "CxUploadFileListForm";
            this.Text = "Upload Files";
            ((System.ComponentModel.ISupportInitialize)(this.m_Table)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riProgressBar1)).EndInit();
            this.pnGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdTransferFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransferFiles)).EndInit();
            this.pnTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.riTextEdit_ReadOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConnectionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRemoteDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEditNumericReadOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edLocalDirectory)).EndInit();
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    #endregion

        /// <summary>
        /// Calls the base first so its layout is in place, then moves btAddFile 5 pixels to the
        /// right of btUnselectAll at the same top.
        /// </summary>
        protected override void AlterContents()
        {
            base.AlterContents();
            btAddFile.Left = btUnselectAll.Left + btUnselectAll.Width + 5;
            btAddFile.Top = btUnselectAll.Top;

            // Upload builds each local path from the row's own path and name fields, so the local
            // directory editor is hidden.
            lbLocalDirectory.Visible = false;
            edLocalDirectory.Visible = false;

            btSelectAll.TabIndex = 0;
            btUnselectAll.TabIndex = 1;
            btAddFile.TabIndex = 2;
            btOk.TabIndex = 3;
            btCancel.TabIndex = 4;
        }

        private void btTransfer_Click(object sender, System.EventArgs e)
        {
            Upload();
        }

        private void btAddFile_Click(object sender, System.EventArgs e)
        {
            AddUploadFiles();
        }

        /// <summary>
        /// Opens a multi-select file dialog and adds each chosen file to the definition and the
        /// grid, then reports the files that could not be added.
        /// </summary>
        protected void AddUploadFiles()
        {
            try
            {
                // Passed by ref: it seeds the dialog with the full ETL file path and holds the
                // chosen files when the dialog returns true.
                string[] selectedFiles = new string[] { Path.GetFullPath(CxEtl.Etl.GetFilePath()) };

                if (CxUtils.ShowOpenFileDialog(ref selectedFiles,
                    "All files (*.*)|*.*",
                    "*.*",
                    "Add Files",
                    true,
                    null))
                {
                    gdTransferFiles.BeginUpdate();
                    ArrayList filesIntersect = new ArrayList();
                    foreach (string sFilepath in selectedFiles)
                    {
                        CxAbstractTransferFile2 file =
                            new CxAbstractTransferFile2(CxUtils.ConvertIntoAbsolutePath(sFilepath, CxEtl.Etl.GetFilePath()),
                            "",
                            "",
                            true,
                            CxEtl.Etl.GetFilePath(),
                            "",
                            null);

                        // A false return from Add means the file is already present, so no row is
                        // created and the file is reported instead.
                        if (TransferFileListDefinition.Add(file))
                            m_Table.Rows.Add(CreateDataRow(file));
                        else
                            filesIntersect.Add(sFilepath);
                    }
                    if (filesIntersect.Count > 0)
                    {
                        // The report lists at most 15 names. For example, 20 duplicates become the
                        // first 15 plus "...", a count of 16, which gives the plural wording.
                        int iHowMany = 15;
                        if (filesIntersect.Count > iHowMany)
                        {
                            filesIntersect.RemoveRange(iHowMany, filesIntersect.Count - iHowMany);
                            filesIntersect.Add("...");
                        }
                        string sWarningMessage =
                            "The file" + (filesIntersect.Count == 1 ? "" : "s") + ":" +
                            " \n" + CxUtils.ComposeWithSeparator(filesIntersect, ",\n") + " \n" +
                            "can not be added, because already present.";
                        CxUtils.ShowInfo("Add Files Information", sWarningMessage);
                    }
                }
            }
            finally
            {
                // Runs even when the dialog is cancelled or an exception occurs, so the grid is
                // refreshed and its update lock released.
                RefreshData();
                gdTransferFiles.EndUpdate();
            }
        }

        protected void Upload()
        {
            using (CxBaseForm.CxWaitCursor wCursor = new CxBaseForm.CxWaitCursor())
            {
                try
                {
                    RefreshData();

                    SetProgress(0, "");

                    long totalSize = 0;
                    long alreadySize = 0;
                    // LocalSize minus the sizes of rows not marked for processing gives the
                    // progress denominator. Empty size cells count as 0 in that subtraction.
                    long allowedFilesSize = long.Parse(TransferFileListDefinition.LocalSize);

                    foreach (DataRow row in m_Table.Rows)
                    {
                        if (row[gcNeedProcess.FieldName].ToString() == bool.FalseString)
                            totalSize += (!CxUtils.IsEmpty(row[gcLocalFileSize.FieldName].ToString())) ? long.Parse(row[gcLocalFileSize.FieldName].ToString()) : 0;
                    }

                    allowedFilesSize -= totalSize;

                    bool bExit = false;
                    foreach (DataRow row in m_Table.Rows)
                    {
                        if (row[gcNeedProcess.FieldName].ToString() == bool.TrueString)
                        {
                            string remoteDirectory =
                                (CxUtils.NotEmpty(row[gcRemoteFilePath.FieldName].ToString())) ?
                                CxUtils.AddLastSlash(edRemoteDirectory.Text) + row[gcRemoteFilePath.FieldName].ToString().Replace("\\", "/") :
                                edRemoteDirectory.Text;

                            string localFile = row[gcLocalFilePath.FieldName].ToString().Replace("\\", "/") + "/" + row[gcLocalFileName.FieldName].ToString();
                            // If the file is missing and bExit stays false, the whole loop stops.
                            // If bExit is set, only this row is skipped. bExit is reset for each
                            // row below.
                            if (!CxUtils.CheckFileExists(localFile, ref bExit, "Error on Upload Files") && !bExit)
                                break;

                            if (!bExit)
                            {
                                // The size is counted even when NeedToTransfer declines the copy,
                                // so progress still advances for files that are skipped.
                                alreadySize += long.Parse(row[gcLocalFileSize.FieldName].ToString());
                                if (NeedToTransfer(row))
                                    CxFileTransfer.UploadFile(Connection, localFile, remoteDirectory, row[gcRemoteFileName.FieldName].ToString());
                            }

                            // Multiplying by 100L before dividing keeps integer precision. For
                            // example, 30 of 120 bytes gives 25. A zero denominator yields 0
                            // instead of a division error.
                            int iPercents = (allowedFilesSize != 0) ? (int)(100L * alreadySize / allowedFilesSize) : 0;
                            SetProgress(iPercents, String.Format("Uploaded file {0} ...", row[gcLocalFileName.FieldName].ToString()));

                            bExit = false;
                        }
                    }
                }
                finally
                {
                    // Refreshes the grid and clears the progress bar even when an upload throws.
                    RefreshData();
                    SetProgress(0, "");
                }
            }
        }

        protected override void WriteDataToDefinition(IxDefinition definition)
        {
            base.WriteDataToDefinition (definition);
        }
    
        /// <summary>
        /// Returns the help topic name for this form.
        /// </summary>
        protected override string GetFormTopic()
        {
            return "Using GS ETLFlowDesigner_3_11.htm";
        }
    }
}
