#region Using Directives

using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;

using DalvoTra;
using DalvoTra.EtlFlowDesigner;

#endregion

namespace DalvoTra.EtlLogViewer
{
	/// <summary>
	/// Viewer main form.
	/// </summary>
	public partial class CxViewerMainForm : DalvoTra.EtlFlowDesigner.CxBaseForm
	{

		#region Designer Generated Code

		/// <summary>
		/// Builds all menus, grids and panels; refresh timer fires every 10 seconds but stays
		/// stopped until polling is started elsewhere.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxViewerMainForm));
			this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
			this.prMain = new DevExpress.XtraEditors.Repository.PersistentRepository();
			this.riPickImage = new DevExpress.XtraEditors.Repository.RepositoryItemPickImage();
			this.ilInstanceStateNew = new System.Windows.Forms.ImageList(this.components);
			this.riMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.riMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.riDuration = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ilInstanceState = new System.Windows.Forms.ImageList(this.components);
			this.pnLeft = new System.Windows.Forms.Panel();
			this.pnRight = new System.Windows.Forms.Panel();
			this.tmRefresh = new System.Windows.Forms.Timer(this.components);
			this.bmMain = new DevExpress.XtraBars.BarManager();
			this.tbMainMenu = new DevExpress.XtraBars.Bar();
			this.biFile = new DevExpress.XtraBars.BarSubItem();
			this.biFileSaveLogAs = new DevExpress.XtraBars.BarButtonItem();
			this.biFileEtlFlowDesigner = new DevExpress.XtraBars.BarButtonItem();
			this.biFileExit = new DevExpress.XtraBars.BarButtonItem();
			this.biEdit = new DevExpress.XtraBars.BarSubItem();
			this.biInsert = new DevExpress.XtraBars.BarButtonItem();
			this.biUpdate = new DevExpress.XtraBars.BarButtonItem();
			this.biDelete = new DevExpress.XtraBars.BarButtonItem();
			this.biAction = new DevExpress.XtraBars.BarSubItem();
			this.biShowEtlLog = new DevExpress.XtraBars.BarButtonItem();
			this.biStartTaskImmediate = new DevExpress.XtraBars.BarButtonItem();
			this.biStopTask = new DevExpress.XtraBars.BarButtonItem();
			this.biCloseTaskInstance = new DevExpress.XtraBars.BarButtonItem();
			this.biClearPreventFlag = new DevExpress.XtraBars.BarButtonItem();
			this.biCloseEtl = new DevExpress.XtraBars.BarButtonItem();
			this.biLog = new DevExpress.XtraBars.BarSubItem();
			this.biLogProperties = new DevExpress.XtraBars.BarButtonItem();
			this.biLogRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.biLogStartPolling = new DevExpress.XtraBars.BarButtonItem();
			this.biLogStopPolling = new DevExpress.XtraBars.BarButtonItem();
			this.biLogShowSteps = new DevExpress.XtraBars.BarButtonItem();
			this.biLogOptions = new DevExpress.XtraBars.BarButtonItem();
			this.biHelp = new DevExpress.XtraBars.BarSubItem();
			this.biHelpHelp = new DevExpress.XtraBars.BarButtonItem();
			this.biHelpAbout = new DevExpress.XtraBars.BarButtonItem();
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.biLogPropertiesDropDown = new DevExpress.XtraBars.BarButtonItem();
			this.pmProperies = new DevExpress.XtraBars.PopupMenu();
			this.biLogEtlRunProperties = new DevExpress.XtraBars.BarButtonItem();
			this.biLogActionProperties = new DevExpress.XtraBars.BarButtonItem();
			this.biLogStepProperties = new DevExpress.XtraBars.BarButtonItem();
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.biInfo = new DevExpress.XtraBars.BarStaticItem();
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.gdLaunchMoments = new DevExpress.XtraGrid.GridControl();
			this.gvLaunchMoments = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcLaunchMomentId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcLaunchMomentName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcLaunchMomentIgnore = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pmSchedule = new DevExpress.XtraBars.PopupMenu();
			this.gdTaskLog = new DevExpress.XtraGrid.GridControl();
			this.gvTaskLog = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcTaskLogTaskName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTaskLogId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTaskLogTimeStart = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTaskLogTimeEnd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTaskLogExitCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTaskLogErrorMessage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gdEtlTasks = new DevExpress.XtraGrid.GridControl();
			this.gvEtlTasks = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcTaskName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTaskDesc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTaskFileName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTaskIgnore = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTaskSchedule = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcLastRunTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcLastResult = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gdActions = new DevExpress.XtraGrid.GridControl();
			this.gvActions = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcActionSuccessImage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionTimeStart = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionTimeEnd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionDuration = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionOemCd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionSuccessFlg = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionErrorDesc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcActionWarning = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pmLogs = new DevExpress.XtraBars.PopupMenu();
			this.gdEtls = new DevExpress.XtraGrid.GridControl();
			this.gvEtls = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcSuccessImage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcEtlId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcEtlName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcEtlTimeStart = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcEtlTimeEnd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcEtlDuration = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcEtlSuccess = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcPreventedFromRun = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcEtlError = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcEtlWarning = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcEtlTaskName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcEtlTaskLogId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gdSteps = new DevExpress.XtraGrid.GridControl();
			this.gvSteps = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcStepsSuccessImage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcStepId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcStepName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcObjectName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcStepRowsSucceed = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcStepRowsFailed = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcStepTimeStart = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcStepTimeEnd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcStepDuration = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTimeLastUpdated = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcStepSuccessFlag = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcStepError = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcStepWarning = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tpSchedule = new System.Windows.Forms.TabPage();
			this.pnMainDetail = new System.Windows.Forms.Panel();
			this.tcDetail = new System.Windows.Forms.TabControl();
			this.tpTaskLogs = new System.Windows.Forms.TabPage();
			this.tpLaunchMoments = new System.Windows.Forms.TabPage();
			this.pnTopDelimer = new System.Windows.Forms.Panel();
			this.spTasksMoments = new System.Windows.Forms.Splitter();
			this.pnEtlTasks = new System.Windows.Forms.Panel();
			this.llShowEtlLog = new System.Windows.Forms.LinkLabel();
			this.lbEtlTasks = new System.Windows.Forms.Label();
			this.tpLogs = new System.Windows.Forms.TabPage();
			this.spActionsSteps = new System.Windows.Forms.Splitter();
			this.spEtlsActions = new System.Windows.Forms.Splitter();
			this.pnMain = new System.Windows.Forms.Panel();
			this.lbActions = new System.Windows.Forms.Label();
			this.pnTop = new System.Windows.Forms.Panel();
			this.pnFilterInfo = new System.Windows.Forms.Panel();
			this.lbFilterInfo = new System.Windows.Forms.Label();
			this.cbTaskFilter = new System.Windows.Forms.CheckBox();
			this.lbEtls = new System.Windows.Forms.Label();
			this.pnBottom = new System.Windows.Forms.Panel();
			this.lbSteps = new System.Windows.Forms.Label();
			this.biHelpRegister = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.riPickImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riMemoEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riMemoEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmProperies)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdLaunchMoments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvLaunchMoments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmSchedule)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdTaskLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTaskLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdEtlTasks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvEtlTasks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmLogs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdEtls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvEtls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdSteps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSteps)).BeginInit();
			this.tcMain.SuspendLayout();
			this.tpSchedule.SuspendLayout();
			this.pnMainDetail.SuspendLayout();
			this.tcDetail.SuspendLayout();
			this.tpTaskLogs.SuspendLayout();
			this.tpLaunchMoments.SuspendLayout();
			this.pnEtlTasks.SuspendLayout();
			this.tpLogs.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.pnTop.SuspendLayout();
			this.pnFilterInfo.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilToolbar
			// 
			this.ilToolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilToolbar.ImageSize = new System.Drawing.Size(16, 16);
			this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
			this.ilToolbar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// prMain
			// 
			this.prMain.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riPickImage,
            this.riMemoEdit,
            this.repositoryItemTextEdit4,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.riMemoEdit1,
            this.repositoryItemTextEdit3,
            this.repositoryItemTextEdit5,
            this.repositoryItemTextEdit6,
            this.repositoryItemTextEdit7,
            this.riDuration});
			// 
			// riPickImage
			// 
			this.riPickImage.AllowFocused = false;
			this.riPickImage.AutoComplete = false;
			this.riPickImage.AutoHeight = false;
			this.riPickImage.BorderSides = DevExpress.XtraEditors.Controls.BorderSide.None;
			this.riPickImage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.riPickImage.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
			this.riPickImage.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.riPickImage.CycleOnDblClick = false;
			this.riPickImage.DropDownRows = 0;
			this.riPickImage.Items.AddRange(new DevExpress.XtraEditors.Controls.PickImageItem[] {
            new DevExpress.XtraEditors.Controls.PickImageItem(null, "Y", 0),
            new DevExpress.XtraEditors.Controls.PickImageItem(null, "N", 1)});
			this.riPickImage.Name = "riPickImage";
			this.riPickImage.ReadOnly = true;
			this.riPickImage.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.riPickImage.ShowPopupShadow = false;
			this.riPickImage.SmallImages = this.ilInstanceStateNew;
			this.riPickImage.Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText);
			this.riPickImage.UseCtrlScroll = true;
			// 
			// ilInstanceStateNew
			// 
			this.ilInstanceStateNew.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilInstanceStateNew.ImageSize = new System.Drawing.Size(12, 12);
			this.ilInstanceStateNew.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilInstanceStateNew.ImageStream")));
			this.ilInstanceStateNew.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// riMemoEdit
			// 
			this.riMemoEdit.AllowFocused = false;
			this.riMemoEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.riMemoEdit.LinesCount = 1;
			this.riMemoEdit.Name = "riMemoEdit";
			this.riMemoEdit.ReadOnly = true;
			this.riMemoEdit.Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText);
			// 
			// repositoryItemTextEdit4
			// 
			this.repositoryItemTextEdit4.AllowFocused = false;
			this.repositoryItemTextEdit4.AutoHeight = false;
			this.repositoryItemTextEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AllowFocused = false;
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// repositoryItemTextEdit2
			// 
			this.repositoryItemTextEdit2.AllowFocused = false;
			this.repositoryItemTextEdit2.AutoHeight = false;
			this.repositoryItemTextEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
			// 
			// riMemoEdit1
			// 
			this.riMemoEdit1.AllowFocused = false;
			this.riMemoEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.riMemoEdit1.Name = "riMemoEdit1";
			this.riMemoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.riMemoEdit1.Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap, true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText);
			// 
			// repositoryItemTextEdit3
			// 
			this.repositoryItemTextEdit3.AllowFocused = false;
			this.repositoryItemTextEdit3.AutoHeight = false;
			this.repositoryItemTextEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
			// 
			// repositoryItemTextEdit5
			// 
			this.repositoryItemTextEdit5.AllowFocused = false;
			this.repositoryItemTextEdit5.AutoHeight = false;
			this.repositoryItemTextEdit5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
			// 
			// repositoryItemTextEdit6
			// 
			this.repositoryItemTextEdit6.AllowFocused = false;
			this.repositoryItemTextEdit6.AutoHeight = false;
			this.repositoryItemTextEdit6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
			// 
			// repositoryItemTextEdit7
			// 
			this.repositoryItemTextEdit7.AllowFocused = false;
			this.repositoryItemTextEdit7.AutoHeight = false;
			this.repositoryItemTextEdit7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
			// 
			// riDuration
			// 
			this.riDuration.AllowFocused = false;
			this.riDuration.AutoHeight = false;
			this.riDuration.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.riDuration.Name = "riDuration";
			this.riDuration.Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText);
			// 
			// ilInstanceState
			// 
			this.ilInstanceState.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilInstanceState.ImageSize = new System.Drawing.Size(16, 16);
			this.ilInstanceState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilInstanceState.ImageStream")));
			this.ilInstanceState.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnLeft
			// 
			this.pnLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnLeft.Location = new System.Drawing.Point(0, 48);
			this.pnLeft.Name = "pnLeft";
			this.pnLeft.Size = new System.Drawing.Size(0, 406);
			this.pnLeft.TabIndex = 11;
			// 
			// pnRight
			// 
			this.pnRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnRight.Location = new System.Drawing.Point(592, 48);
			this.pnRight.Name = "pnRight";
			this.pnRight.Size = new System.Drawing.Size(0, 406);
			this.pnRight.TabIndex = 12;
			// 
			// tmRefresh
			// 
			this.tmRefresh.Interval = 10000;
			this.tmRefresh.Tick += new System.EventHandler(this.tmRefresh_Tick);
			// 
			// bmMain
			// 
			this.bmMain.AllowCustomization = false;
			this.bmMain.AllowLinkLighting = false;
			this.bmMain.AllowShowToolbarsPopup = false;
			this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.tbMainMenu,
            this.bar2,
            this.bar1});
			this.bmMain.Categories.AddRange(new object[] {
            "Menu Items",
            "File",
            "Edit",
            "Tools",
            "Help",
            "Status bar Items",
            "Action"});
			this.bmMain.DockControls.Add(this.barDockControl1);
			this.bmMain.DockControls.Add(this.barDockControl2);
			this.bmMain.DockControls.Add(this.barDockControl3);
			this.bmMain.DockControls.Add(this.barDockControl4);
			this.bmMain.EditorsRepository = this.prMain;
			this.bmMain.Form = this;
			this.bmMain.Images = this.ilToolbar;
			this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.biFile,
            this.biEdit,
            this.biLog,
            this.biHelp,
            this.biFileSaveLogAs,
            this.biFileEtlFlowDesigner,
            this.biFileExit,
            this.biLogProperties,
            this.biLogRefresh,
            this.biLogStartPolling,
            this.biLogStopPolling,
            this.biLogShowSteps,
            this.biLogOptions,
            this.biHelpAbout,
            this.biLogPropertiesDropDown,
            this.biLogEtlRunProperties,
            this.biLogActionProperties,
            this.biLogStepProperties,
            this.biInfo,
            this.biHelpHelp,
            this.biInsert,
            this.biUpdate,
            this.biDelete,
            this.biShowEtlLog,
            this.biAction,
            this.biStartTaskImmediate,
            this.biStopTask,
            this.biCloseTaskInstance,
            this.biCloseEtl,
            this.biClearPreventFlag,
            this.biHelpRegister});
			this.bmMain.MaxItemId = 34;
			this.bmMain.EndCustomization += new System.EventHandler(this.bmMain_EndCustomization);
			// 
			// tbMainMenu
			// 
			this.tbMainMenu.BarName = "Main menu";
			this.tbMainMenu.DockCol = 0;
			this.tbMainMenu.DockRow = 0;
			this.tbMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.tbMainMenu.FloatSize = new System.Drawing.Size(0, 0);
			this.tbMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.biEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.biAction),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLog),
            new DevExpress.XtraBars.LinkPersistInfo(this.biHelp)});
			this.tbMainMenu.Options = ((DevExpress.XtraBars.BarOptionFlags)(DevExpress.XtraBars.BarOptionFlags.HideWhenMerged | DevExpress.XtraBars.BarOptionFlags.NotFloatable));
			this.tbMainMenu.Text = "Main Menu";
			// 
			// biFile
			// 
			this.biFile.Caption = "&File";
			this.biFile.Id = 0;
			this.biFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biFileSaveLogAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.biFileEtlFlowDesigner),
            new DevExpress.XtraBars.LinkPersistInfo(this.biFileExit, true)});
			this.biFile.Name = "biFile";
			// 
			// biFileSaveLogAs
			// 
			this.biFileSaveLogAs.Caption = "&Save Log As...";
			this.biFileSaveLogAs.CategoryIndex = 1;
			this.biFileSaveLogAs.Hint = "Save log as XML file";
			this.biFileSaveLogAs.Id = 3;
			this.biFileSaveLogAs.ImageIndex = 2;
			this.biFileSaveLogAs.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
			this.biFileSaveLogAs.Name = "biFileSaveLogAs";
			this.biFileSaveLogAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biFileSaveLogAs_ItemClick);
			// 
			// biFileEtlFlowDesigner
			// 
			this.biFileEtlFlowDesigner.Caption = "Contoso ETLFlow&Designer";
			this.biFileEtlFlowDesigner.CategoryIndex = 1;
			this.biFileEtlFlowDesigner.Hint = "Launch Contoso ETLFlowDesigner";
			this.biFileEtlFlowDesigner.Id = 4;
			this.biFileEtlFlowDesigner.ImageIndex = 13;
			this.biFileEtlFlowDesigner.Name = "biFileEtlFlowDesigner";
			this.biFileEtlFlowDesigner.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biFileEtlFlowDesigner_ItemClick);
			// 
			// biFileExit
			// 
			this.biFileExit.Caption = "E&xit";
			this.biFileExit.CategoryIndex = 1;
			this.biFileExit.Id = 5;
			this.biFileExit.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4);
			this.biFileExit.Name = "biFileExit";
			this.biFileExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biFileExit_ItemClick);
			// 
			// biEdit
			// 
			this.biEdit.Caption = "&Edit";
			this.biEdit.Id = 21;
			this.biEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biInsert),
            new DevExpress.XtraBars.LinkPersistInfo(this.biUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.biDelete)});
			this.biEdit.Name = "biEdit";
			// 
			// biInsert
			// 
			this.biInsert.Caption = "&Insert";
			this.biInsert.CategoryIndex = 2;
			this.biInsert.Hint = "Insert new task";
			this.biInsert.Id = 22;
			this.biInsert.ImageIndex = 8;
			this.biInsert.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Insert);
			this.biInsert.Name = "biInsert";
			this.biInsert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biInsert_ItemClick);
			// 
			// biUpdate
			// 
			this.biUpdate.Caption = "&Update";
			this.biUpdate.CategoryIndex = 2;
			this.biUpdate.Hint = "Edit current task";
			this.biUpdate.Id = 23;
			this.biUpdate.ImageIndex = 9;
			this.biUpdate.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
			this.biUpdate.Name = "biUpdate";
			this.biUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biUpdate_ItemClick);
			// 
			// biDelete
			// 
			this.biDelete.Caption = "&Delete";
			this.biDelete.CategoryIndex = 2;
			this.biDelete.Hint = "Delete current task";
			this.biDelete.Id = 24;
			this.biDelete.ImageIndex = 10;
			this.biDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
			this.biDelete.Name = "biDelete";
			this.biDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biDelete_ItemClick);
			// 
			// biAction
			// 
			this.biAction.Caption = "&Action";
			this.biAction.Id = 27;
			this.biAction.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biShowEtlLog),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStartTaskImmediate),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStopTask),
            new DevExpress.XtraBars.LinkPersistInfo(this.biCloseTaskInstance),
            new DevExpress.XtraBars.LinkPersistInfo(this.biClearPreventFlag, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biCloseEtl)});
			this.biAction.Name = "biAction";
			// 
			// biShowEtlLog
			// 
			this.biShowEtlLog.Caption = "Show ETL &Log";
			this.biShowEtlLog.CategoryIndex = 6;
			this.biShowEtlLog.Id = 25;
			this.biShowEtlLog.Name = "biShowEtlLog";
			this.biShowEtlLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biShowEtlLog_ItemClick);
			// 
			// biStartTaskImmediate
			// 
			this.biStartTaskImmediate.Caption = "&Start Task Immediately";
			this.biStartTaskImmediate.CategoryIndex = 6;
			this.biStartTaskImmediate.Hint = "Start current task immediately";
			this.biStartTaskImmediate.Id = 28;
			this.biStartTaskImmediate.ImageIndex = 11;
			this.biStartTaskImmediate.Name = "biStartTaskImmediate";
			this.biStartTaskImmediate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biStartTaskImmediate_ItemClick);
			// 
			// biStopTask
			// 
			this.biStopTask.Caption = "S&top Task...";
			this.biStopTask.CategoryIndex = 6;
			this.biStopTask.Hint = "Stop current task";
			this.biStopTask.Id = 29;
			this.biStopTask.ImageIndex = 12;
			this.biStopTask.Name = "biStopTask";
			this.biStopTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biStopTask_ItemClick);
			// 
			// biCloseTaskInstance
			// 
			this.biCloseTaskInstance.Caption = "&Close Task Instance";
			this.biCloseTaskInstance.CategoryIndex = 6;
			this.biCloseTaskInstance.Id = 30;
			this.biCloseTaskInstance.Name = "biCloseTaskInstance";
			this.biCloseTaskInstance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biCloseTaskInstance_ItemClick);
			// 
			// biClearPreventFlag
			// 
			this.biClearPreventFlag.Caption = "Clear ETL &Prevent Flag";
			this.biClearPreventFlag.CategoryIndex = 6;
			this.biClearPreventFlag.Id = 32;
			this.biClearPreventFlag.Name = "biClearPreventFlag";
			this.biClearPreventFlag.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biClearPreventFlag_ItemClick);
			// 
			// biCloseEtl
			// 
			this.biCloseEtl.Caption = "C&lose ETL";
			this.biCloseEtl.CategoryIndex = 6;
			this.biCloseEtl.Id = 31;
			this.biCloseEtl.Name = "biCloseEtl";
			this.biCloseEtl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biCloseEtl_ItemClick);
			// 
			// biLog
			// 
			this.biLog.Caption = "&Tools";
			this.biLog.Id = 1;
			this.biLog.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogStartPolling),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogStopPolling),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogShowSteps, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogOptions, true)});
			this.biLog.Name = "biLog";
			// 
			// biLogProperties
			// 
			this.biLogProperties.Caption = "Log Properties...";
			this.biLogProperties.CategoryIndex = 3;
			this.biLogProperties.DropDownEnabled = false;
			this.biLogProperties.Hint = "View log record properties";
			this.biLogProperties.Id = 6;
			this.biLogProperties.ImageIndex = 0;
			this.biLogProperties.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
			this.biLogProperties.Name = "biLogProperties";
			this.biLogProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biLogProperties_ItemClick);
			// 
			// biLogRefresh
			// 
			this.biLogRefresh.Caption = "&Refresh";
			this.biLogRefresh.CategoryIndex = 3;
			this.biLogRefresh.Hint = "Refresh log now";
			this.biLogRefresh.Id = 7;
			this.biLogRefresh.ImageIndex = 1;
			this.biLogRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
			this.biLogRefresh.Name = "biLogRefresh";
			this.biLogRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biLogRefresh_ItemClick);
			// 
			// biLogStartPolling
			// 
			this.biLogStartPolling.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.biLogStartPolling.Caption = "&Start Polling";
			this.biLogStartPolling.CategoryIndex = 3;
			this.biLogStartPolling.Hint = "Start regular log polling";
			this.biLogStartPolling.Id = 8;
			this.biLogStartPolling.ImageIndex = 3;
			this.biLogStartPolling.Name = "biLogStartPolling";
			this.biLogStartPolling.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biLogStartPolling_ItemClick);
			// 
			// biLogStopPolling
			// 
			this.biLogStopPolling.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.biLogStopPolling.Caption = "Stop &Polling";
			this.biLogStopPolling.CategoryIndex = 3;
			this.biLogStopPolling.Hint = "Stop regular log polling";
			this.biLogStopPolling.Id = 9;
			this.biLogStopPolling.ImageIndex = 4;
			this.biLogStopPolling.Name = "biLogStopPolling";
			this.biLogStopPolling.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biLogStopPolling_ItemClick);
			// 
			// biLogShowSteps
			// 
			this.biLogShowSteps.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.biLogShowSteps.Caption = "S&how Steps";
			this.biLogShowSteps.CategoryIndex = 3;
			this.biLogShowSteps.Hint = "Show action steps";
			this.biLogShowSteps.Id = 10;
			this.biLogShowSteps.ImageIndex = 5;
			this.biLogShowSteps.Name = "biLogShowSteps";
			this.biLogShowSteps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biLogShowSteps_ItemClick);
			// 
			// biLogOptions
			// 
			this.biLogOptions.Caption = "&Options...";
			this.biLogOptions.CategoryIndex = 3;
			this.biLogOptions.Hint = "Show options";
			this.biLogOptions.Id = 11;
			this.biLogOptions.Name = "biLogOptions";
			this.biLogOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biLogOptions_ItemClick);
			// 
			// biHelp
			// 
			this.biHelp.Caption = "&Help";
			this.biHelp.Id = 2;
			this.biHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biHelpHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.biHelpAbout),
            new DevExpress.XtraBars.LinkPersistInfo(this.biHelpRegister)});
			this.biHelp.Name = "biHelp";
			// 
			// biHelpHelp
			// 
			this.biHelpHelp.Caption = "&Contoso ETLLogViewer Help";
			this.biHelpHelp.CategoryIndex = 4;
			this.biHelpHelp.Id = 20;
			this.biHelpHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
			this.biHelpHelp.Name = "biHelpHelp";
			this.biHelpHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biHelpHelp_ItemClick);
			// 
			// biHelpAbout
			// 
			this.biHelpAbout.Caption = "&About Contoso ETLLogViewer...";
			this.biHelpAbout.CategoryIndex = 4;
			this.biHelpAbout.Id = 12;
			this.biHelpAbout.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F1);
			this.biHelpAbout.Name = "biHelpAbout";
			this.biHelpAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biHelpAbout_ItemClick);
			// 
			// bar2
			// 
			this.bar2.BarName = "tbToolbar";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 1;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.FloatSize = new System.Drawing.Size(0, 0);
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biFileSaveLogAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.biFileEtlFlowDesigner),
            new DevExpress.XtraBars.LinkPersistInfo(this.biInsert, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.biDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStartTaskImmediate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStopTask),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogPropertiesDropDown, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogShowSteps),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogStartPolling),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogStopPolling)});
			this.bar2.Options = ((DevExpress.XtraBars.BarOptionFlags)(DevExpress.XtraBars.BarOptionFlags.HideWhenMerged | DevExpress.XtraBars.BarOptionFlags.AutoPopOut));
			this.bar2.Text = "Toolbar";
			// 
			// biLogPropertiesDropDown
			// 
			this.biLogPropertiesDropDown.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.biLogPropertiesDropDown.Caption = "Properties Drop Down";
			this.biLogPropertiesDropDown.CategoryIndex = 3;
			this.biLogPropertiesDropDown.DropDownControl = this.pmProperies;
			this.biLogPropertiesDropDown.Hint = "View log record properties";
			this.biLogPropertiesDropDown.Id = 18;
			this.biLogPropertiesDropDown.ImageIndex = 0;
			this.biLogPropertiesDropDown.Name = "biLogPropertiesDropDown";
			this.biLogPropertiesDropDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biLogPropertiesDropDown_ItemClick);
			// 
			// pmProperies
			// 
			this.pmProperies.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogEtlRunProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogActionProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogStepProperties)});
			this.pmProperies.Manager = this.bmMain;
			this.pmProperies.Name = "pmProperies";
			// 
			// biLogEtlRunProperties
			// 
			this.biLogEtlRunProperties.Caption = "ETL Run Properties...";
			this.biLogEtlRunProperties.CategoryIndex = 3;
			this.biLogEtlRunProperties.Id = 15;
			this.biLogEtlRunProperties.Name = "biLogEtlRunProperties";
			this.biLogEtlRunProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biLogEtlRunProperties_ItemClick);
			// 
			// biLogActionProperties
			// 
			this.biLogActionProperties.Caption = "Action Properties...";
			this.biLogActionProperties.CategoryIndex = 3;
			this.biLogActionProperties.Id = 16;
			this.biLogActionProperties.Name = "biLogActionProperties";
			this.biLogActionProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biLogActionProperties_ItemClick);
			// 
			// biLogStepProperties
			// 
			this.biLogStepProperties.Caption = "Step Properties...";
			this.biLogStepProperties.CategoryIndex = 3;
			this.biLogStepProperties.Id = 17;
			this.biLogStepProperties.Name = "biLogStepProperties";
			this.biLogStepProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biLogStepProperties_ItemClick);
			// 
			// bar1
			// 
			this.bar1.BarName = "Status Bar";
			this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.bar1.FloatSize = new System.Drawing.Size(0, 0);
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biInfo)});
			this.bar1.Options = ((DevExpress.XtraBars.BarOptionFlags)(DevExpress.XtraBars.BarOptionFlags.HideWhenMerged | DevExpress.XtraBars.BarOptionFlags.FullSize 
            | DevExpress.XtraBars.BarOptionFlags.UseAutoLinksCount 
            | DevExpress.XtraBars.BarOptionFlags.StatusBarMode));
			this.bar1.Text = "Status Bar";
			// 
			// biInfo
			// 
			this.biInfo.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Contents;
			this.biInfo.Caption = APP_STATE_READY;
			this.biInfo.CategoryIndex = 5;
			this.biInfo.Id = 19;
			this.biInfo.Name = "biInfo";
			this.biInfo.TextAlignment = System.Drawing.StringAlignment.Near;
			this.biInfo.Width = 32;
			// 
			// gdLaunchMoments
			// 
			this.gdLaunchMoments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gdLaunchMoments.EditorsRepository = this.prMain;
			this.gdLaunchMoments.MainView = this.gvLaunchMoments;
			this.gdLaunchMoments.Name = "gdLaunchMoments";
			this.bmMain.SetPopupContextMenu(this.gdLaunchMoments, this.pmSchedule);
			this.gdLaunchMoments.Size = new System.Drawing.Size(576, 220);
			this.gdLaunchMoments.Styles.AddReplace("MemoStyle", new DevExpress.Utils.ViewStyle("MemoStyle", "", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
			this.gdLaunchMoments.TabIndex = 11;
			this.gdLaunchMoments.DoubleClick += new System.EventHandler(this.gdLaunchMoments_DoubleClick);
			// 
			// gvLaunchMoments
			// 
			this.gvLaunchMoments.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)(DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowMoveColumnToDropArea | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoFocusNewRow 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.SupportSortGroupingInGridLayout 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessTabKey 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessKeysInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessClipboardKeys 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessSpaceInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoPopulateColumns 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.StoreDataSourceState));
			this.gvLaunchMoments.BorderStyle = DevExpress.XtraGrid.Views.Grid.ViewBorderStyle.Solid;
			this.gvLaunchMoments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcLaunchMomentId,
            this.gcLaunchMomentName,
            this.gcLaunchMomentIgnore});
			this.gvLaunchMoments.DefaultEdit = this.repositoryItemTextEdit3;
			this.gvLaunchMoments.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gvLaunchMoments.IndicatorWidth = 10;
			this.gvLaunchMoments.MenuOptions = 0;
			this.gvLaunchMoments.Name = "gvLaunchMoments";
			this.gvLaunchMoments.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowId;
			this.gvLaunchMoments.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)(DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.RowsExistAndAutoLines | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.UseWindowsFont 
            | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowIndicator 
            | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowHorzLines));
			this.gvLaunchMoments.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvLaunchMoments_FocusedRowChanged);
			this.gvLaunchMoments.EndSorting += new System.EventHandler(this.gvLaunchMoments_EndSorting);
			this.gvLaunchMoments.GotFocus += new System.EventHandler(this.gvLaunchMoments_GotFocus);
			// 
			// gcLaunchMomentId
			// 
			this.gcLaunchMomentId.Caption = "Launch Moment Id";
			this.gcLaunchMomentId.FieldName = "TASK_SCHED_ID";
			this.gcLaunchMomentId.Name = "gcLaunchMomentId";
			this.gcLaunchMomentId.SortOrder = DevExpress.XtraGrid.ColumnSortOrder.Ascending;
			// 
			// gcLaunchMomentName
			// 
			this.gcLaunchMomentName.Caption = "Description";
			this.gcLaunchMomentName.ColumnEdit = this.riMemoEdit1;
			this.gcLaunchMomentName.FieldName = "DESCRIPTION";
			this.gcLaunchMomentName.Name = "gcLaunchMomentName";
			this.gcLaunchMomentName.StyleName = "MemoStyle";
			this.gcLaunchMomentName.VisibleIndex = 0;
			this.gcLaunchMomentName.Width = 500;
			// 
			// gcLaunchMomentIgnore
			// 
			this.gcLaunchMomentIgnore.Caption = "Disabled";
			this.gcLaunchMomentIgnore.FieldName = "IGNORE";
			this.gcLaunchMomentIgnore.Name = "gcLaunchMomentIgnore";
			this.gcLaunchMomentIgnore.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ShowWhenExpanded 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcLaunchMomentIgnore.VisibleIndex = 1;
			this.gcLaunchMomentIgnore.Width = 80;
			// 
			// pmSchedule
			// 
			this.pmSchedule.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biInsert),
            new DevExpress.XtraBars.LinkPersistInfo(this.biUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.biDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStartTaskImmediate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStopTask),
            new DevExpress.XtraBars.LinkPersistInfo(this.biCloseTaskInstance),
            new DevExpress.XtraBars.LinkPersistInfo(this.biShowEtlLog, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogRefresh, true)});
			this.pmSchedule.Manager = this.bmMain;
			this.pmSchedule.Name = "pmSchedule";
			// 
			// gdTaskLog
			// 
			this.gdTaskLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gdTaskLog.EditorsRepository = this.prMain;
			this.gdTaskLog.MainView = this.gvTaskLog;
			this.gdTaskLog.Name = "gdTaskLog";
			this.bmMain.SetPopupContextMenu(this.gdTaskLog, this.pmSchedule);
			this.gdTaskLog.Size = new System.Drawing.Size(576, 220);
			this.gdTaskLog.TabIndex = 11;
			// 
			// gvTaskLog
			// 
			this.gvTaskLog.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)(DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.RowAutoHeight | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.MergeAutoHeights 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowIncrementalSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoFocusNewRow 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.FilterRowDropDownOnSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.SupportSortGroupingInGridLayout 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessTabKey 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessKeysInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.CopyToClipboardWithColumnHeaders 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessClipboardKeys 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessSpaceInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoPopulateColumns 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.UseCaseInsensitiveSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.StoreDataSourceState));
			this.gvTaskLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTaskLogTaskName,
            this.gcTaskLogId,
            this.gcTaskLogTimeStart,
            this.gcTaskLogTimeEnd,
            this.gcTaskLogExitCode,
            this.gcTaskLogErrorMessage});
			this.gvTaskLog.DefaultEdit = this.repositoryItemTextEdit2;
			this.gvTaskLog.Name = "gvTaskLog";
			this.gvTaskLog.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowId;
			this.gvTaskLog.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)(DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.RowsExistAndAutoLines | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.UseWindowsFont 
            | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.EnableAppearanceOddRow 
            | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.EnableAppearanceEvenRow));
			this.gvTaskLog.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvTaskLog_FocusedRowChanged);
			this.gvTaskLog.EndSorting += new System.EventHandler(this.gvTaskLog_EndSorting);
			this.gvTaskLog.GotFocus += new System.EventHandler(this.gvTaskLog_GotFocus);
			// 
			// gcTaskLogTaskName
			// 
			this.gcTaskLogTaskName.Caption = "Task Name";
			this.gcTaskLogTaskName.FieldName = "TASK_NAME";
			this.gcTaskLogTaskName.Name = "gcTaskLogTaskName";
			this.gcTaskLogTaskName.Width = 100;
			// 
			// gcTaskLogId
			// 
			this.gcTaskLogId.Caption = "Task Log Id";
			this.gcTaskLogId.FieldName = "TASK_LOG_ID";
			this.gcTaskLogId.MinWidth = 10;
			this.gcTaskLogId.Name = "gcTaskLogId";
			this.gcTaskLogId.SortOrder = DevExpress.XtraGrid.ColumnSortOrder.Descending;
			this.gcTaskLogId.VisibleIndex = 0;
			this.gcTaskLogId.Width = 100;
			// 
			// gcTaskLogTimeStart
			// 
			this.gcTaskLogTimeStart.Caption = "Time Start";
			this.gcTaskLogTimeStart.FieldName = "TIME_START";
			this.gcTaskLogTimeStart.FormatString = "";
			this.gcTaskLogTimeStart.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcTaskLogTimeStart.Name = "gcTaskLogTimeStart";
			this.gcTaskLogTimeStart.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcTaskLogTimeStart.VisibleIndex = 1;
			this.gcTaskLogTimeStart.Width = 120;
			// 
			// gcTaskLogTimeEnd
			// 
			this.gcTaskLogTimeEnd.Caption = "Time End";
			this.gcTaskLogTimeEnd.FieldName = "TIME_END";
			this.gcTaskLogTimeEnd.FormatString = "";
			this.gcTaskLogTimeEnd.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcTaskLogTimeEnd.Name = "gcTaskLogTimeEnd";
			this.gcTaskLogTimeEnd.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcTaskLogTimeEnd.VisibleIndex = 2;
			this.gcTaskLogTimeEnd.Width = 120;
			// 
			// gcTaskLogExitCode
			// 
			this.gcTaskLogExitCode.Caption = "Exit Code";
			this.gcTaskLogExitCode.FieldName = "EXIT_CODE";
			this.gcTaskLogExitCode.Name = "gcTaskLogExitCode";
			this.gcTaskLogExitCode.VisibleIndex = 3;
			// 
			// gcTaskLogErrorMessage
			// 
			this.gcTaskLogErrorMessage.Caption = "Error Message";
			this.gcTaskLogErrorMessage.ColumnEdit = this.riMemoEdit1;
			this.gcTaskLogErrorMessage.FieldName = "ERROR_MESSAGE";
			this.gcTaskLogErrorMessage.Name = "gcTaskLogErrorMessage";
			this.gcTaskLogErrorMessage.StyleName = "MemoStyle";
			this.gcTaskLogErrorMessage.VisibleIndex = 4;
			this.gcTaskLogErrorMessage.Width = 500;
			// 
			// gdEtlTasks
			// 
			this.gdEtlTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right));
			this.gdEtlTasks.EditorsRepository = this.prMain;
			this.gdEtlTasks.Location = new System.Drawing.Point(0, 29);
			this.gdEtlTasks.MainView = this.gvEtlTasks;
			this.gdEtlTasks.Name = "gdEtlTasks";
			this.bmMain.SetPopupContextMenu(this.gdEtlTasks, this.pmSchedule);
			this.gdEtlTasks.Size = new System.Drawing.Size(582, 97);
			this.gdEtlTasks.Styles.AddReplace("MemoStyle", new DevExpress.Utils.ViewStyle("MemoStyle", "", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText));
			this.gdEtlTasks.TabIndex = 9;
			this.gdEtlTasks.DoubleClick += new System.EventHandler(this.gdEtlTasks_DoubleClick);
			// 
			// gvEtlTasks
			// 
			this.gvEtlTasks.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)(DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.RowAutoHeight | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowIncrementalSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoFocusNewRow 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.FilterRowDropDownOnSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.SupportSortGroupingInGridLayout 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessTabKey 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessKeysInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessClipboardKeys 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessSpaceInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoPopulateColumns 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.UseCaseInsensitiveSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.StoreDataSourceState));
			this.gvEtlTasks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTaskName,
            this.gcTaskDesc,
            this.gcTaskFileName,
            this.gcTaskIgnore,
            this.gcTaskSchedule,
            this.gcLastRunTime,
            this.gcLastResult});
			this.gvEtlTasks.DefaultEdit = this.repositoryItemTextEdit5;
			this.gvEtlTasks.Name = "gvEtlTasks";
			this.gvEtlTasks.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowId;
			this.gvEtlTasks.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)(DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.RowsExistAndAutoLines | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.UseWindowsFont 
            | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowHorzLines));
			this.gvEtlTasks.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvEtlTasks_FocusedRowChanged);
			this.gvEtlTasks.EndSorting += new System.EventHandler(this.gvEtlTasks_EndSorting);
			this.gvEtlTasks.GotFocus += new System.EventHandler(this.gvEtlTasks_GotFocus);
			// 
			// gcTaskName
			// 
			this.gcTaskName.Caption = "Name";
			this.gcTaskName.FieldName = "TASK_NAME";
			this.gcTaskName.Name = "gcTaskName";
			this.gcTaskName.SortOrder = DevExpress.XtraGrid.ColumnSortOrder.Ascending;
			this.gcTaskName.VisibleIndex = 0;
			this.gcTaskName.Width = 150;
			// 
			// gcTaskDesc
			// 
			this.gcTaskDesc.Caption = "Description";
			this.gcTaskDesc.ColumnEdit = this.riMemoEdit;
			this.gcTaskDesc.FieldName = "TASK_DESC";
			this.gcTaskDesc.Name = "gcTaskDesc";
			this.gcTaskDesc.StyleName = "MemoStyle";
			this.gcTaskDesc.VisibleIndex = 1;
			this.gcTaskDesc.Width = 120;
			// 
			// gcTaskFileName
			// 
			this.gcTaskFileName.Caption = "Command Line";
			this.gcTaskFileName.ColumnEdit = this.riMemoEdit1;
			this.gcTaskFileName.FieldName = "ETL_FILE";
			this.gcTaskFileName.Name = "gcTaskFileName";
			this.gcTaskFileName.StyleName = "MemoStyle";
			this.gcTaskFileName.VisibleIndex = 2;
			this.gcTaskFileName.Width = 150;
			// 
			// gcTaskIgnore
			// 
			this.gcTaskIgnore.Caption = "Disabled";
			this.gcTaskIgnore.FieldName = "IGNORE";
			this.gcTaskIgnore.Name = "gcTaskIgnore";
			this.gcTaskIgnore.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ShowWhenExpanded 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcTaskIgnore.VisibleIndex = 3;
			this.gcTaskIgnore.Width = 80;
			// 
			// gcTaskSchedule
			// 
			this.gcTaskSchedule.Caption = "Schedule";
			this.gcTaskSchedule.FieldName = "SCHED_DESC";
			this.gcTaskSchedule.Name = "gcTaskSchedule";
			this.gcTaskSchedule.VisibleIndex = 4;
			this.gcTaskSchedule.Width = 260;
			// 
			// gcLastRunTime
			// 
			this.gcLastRunTime.Caption = "Last Run Time";
			this.gcLastRunTime.FieldName = "LAST_RUN_TIME";
			this.gcLastRunTime.FormatString = "";
			this.gcLastRunTime.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcLastRunTime.Name = "gcLastRunTime";
			this.gcLastRunTime.VisibleIndex = 5;
			this.gcLastRunTime.Width = 120;
			// 
			// gcLastResult
			// 
			this.gcLastResult.Caption = "Last Result";
			this.gcLastResult.FieldName = "LAST_RUN_RESULT";
			this.gcLastResult.Name = "gcLastResult";
			this.gcLastResult.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly 
            | DevExpress.XtraGrid.Columns.ColumnOptions.TabStop 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowFocus));
			this.gcLastResult.VisibleIndex = 6;
			this.gcLastResult.Width = 100;
			// 
			// gdActions
			// 
			this.gdActions.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right));
			this.gdActions.EditorsRepository = this.prMain;
			this.gdActions.Location = new System.Drawing.Point(2, 25);
			this.gdActions.MainView = this.gvActions;
			this.gdActions.Name = "gdActions";
			this.bmMain.SetPopupContextMenu(this.gdActions, this.pmLogs);
			this.gdActions.Size = new System.Drawing.Size(582, 115);
			this.gdActions.TabIndex = 8;
			this.gdActions.Enter += new System.EventHandler(this.gdEtls_Enter);
			this.gdActions.DoubleClick += new System.EventHandler(this.gdEtls_DoubleClick);
			this.gdActions.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gdEtls_KeyPress);
			// 
			// gvActions
			// 
			this.gvActions.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)(DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.RowAutoHeight | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.MergeAutoHeights 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowIncrementalSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoFocusNewRow 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.FilterRowDropDownOnSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.SupportSortGroupingInGridLayout 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessTabKey 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessKeysInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.CopyToClipboardWithColumnHeaders 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessClipboardKeys 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessSpaceInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoPopulateColumns 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.UseCaseInsensitiveSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.StoreDataSourceState));
			this.gvActions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcActionSuccessImage,
            this.gcActionId,
            this.gcActionName,
            this.gcActionTimeStart,
            this.gcActionTimeEnd,
            this.gcActionDuration,
            this.gcActionDescription,
            this.gcActionType,
            this.gcActionOemCd,
            this.gcActionSuccessFlg,
            this.gcActionErrorDesc,
            this.gcActionWarning});
			this.gvActions.DefaultEdit = this.repositoryItemTextEdit4;
			this.gvActions.Name = "gvActions";
			this.gvActions.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowId;
			this.gvActions.VertScrollTipFieldName = null;
			this.gvActions.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)(DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.RowsExistAndAutoLines | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.UseWindowsFont 
            | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.EnableAppearanceOddRow 
            | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.EnableAppearanceEvenRow));
			this.gvActions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvActions_FocusedRowChanged);
			this.gvActions.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvActions_CustomDrawCell);
			this.gvActions.EndSorting += new System.EventHandler(this.gvActions_EndSorting);
			this.gvActions.GotFocus += new System.EventHandler(this.gvActions_GotFocus);
			// 
			// gcActionSuccessImage
			// 
			this.gcActionSuccessImage.ColumnEdit = this.riPickImage;
			this.gcActionSuccessImage.FieldName = "SUCCESS_FLG";
			this.gcActionSuccessImage.MinWidth = 15;
			this.gcActionSuccessImage.Name = "gcActionSuccessImage";
			this.gcActionSuccessImage.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly 
            | DevExpress.XtraGrid.Columns.ColumnOptions.TabStop 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcActionSuccessImage.VisibleIndex = 0;
			this.gcActionSuccessImage.Width = 15;
			// 
			// gcActionId
			// 
			this.gcActionId.Caption = "Id";
			this.gcActionId.FieldName = "ACTION_ID";
			this.gcActionId.Name = "gcActionId";
			this.gcActionId.SortOrder = DevExpress.XtraGrid.ColumnSortOrder.Descending;
			this.gcActionId.VisibleIndex = 1;
			this.gcActionId.Width = 50;
			// 
			// gcActionName
			// 
			this.gcActionName.Caption = "Name";
			this.gcActionName.FieldName = "ACTION_NAME";
			this.gcActionName.Name = "gcActionName";
			this.gcActionName.VisibleIndex = 2;
			this.gcActionName.Width = 100;
			// 
			// gcActionTimeStart
			// 
			this.gcActionTimeStart.Caption = "Time Start";
			this.gcActionTimeStart.FieldName = "TIME_START";
			this.gcActionTimeStart.FormatString = "";
			this.gcActionTimeStart.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcActionTimeStart.Name = "gcActionTimeStart";
			this.gcActionTimeStart.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcActionTimeStart.VisibleIndex = 3;
			this.gcActionTimeStart.Width = 120;
			// 
			// gcActionTimeEnd
			// 
			this.gcActionTimeEnd.Caption = "Time End";
			this.gcActionTimeEnd.FieldName = "TIME_END";
			this.gcActionTimeEnd.FormatString = "";
			this.gcActionTimeEnd.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcActionTimeEnd.Name = "gcActionTimeEnd";
			this.gcActionTimeEnd.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcActionTimeEnd.VisibleIndex = 4;
			this.gcActionTimeEnd.Width = 120;
			// 
			// gcActionDuration
			// 
			this.gcActionDuration.Caption = "Duration";
			this.gcActionDuration.ColumnEdit = this.riDuration;
			this.gcActionDuration.FieldName = "F_DUR__DURATION";
			this.gcActionDuration.Name = "gcActionDuration";
			this.gcActionDuration.VisibleIndex = 5;
			this.gcActionDuration.Width = 85;
			// 
			// gcActionDescription
			// 
			this.gcActionDescription.Caption = "Description";
			this.gcActionDescription.FieldName = "ACTION_DESC";
			this.gcActionDescription.Name = "gcActionDescription";
			this.gcActionDescription.VisibleIndex = 6;
			this.gcActionDescription.Width = 150;
			// 
			// gcActionType
			// 
			this.gcActionType.Caption = "Type";
			this.gcActionType.FieldName = "ACTION_TYPE";
			this.gcActionType.Name = "gcActionType";
			this.gcActionType.VisibleIndex = 7;
			this.gcActionType.Width = 100;
			// 
			// gcActionOemCd
			// 
			this.gcActionOemCd.Caption = "OEM Code";
			this.gcActionOemCd.FieldName = "OEM_CD";
			this.gcActionOemCd.Name = "gcActionOemCd";
			this.gcActionOemCd.VisibleIndex = 8;
			this.gcActionOemCd.Width = 95;
			// 
			// gcActionSuccessFlg
			// 
			this.gcActionSuccessFlg.Caption = "Success";
			this.gcActionSuccessFlg.FieldName = "SUCCESS_FLG";
			this.gcActionSuccessFlg.Name = "gcActionSuccessFlg";
			this.gcActionSuccessFlg.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ShowWhenExpanded 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcActionSuccessFlg.VisibleIndex = 9;
			this.gcActionSuccessFlg.Width = MIN_HEIGHT;
			// 
			// gcActionErrorDesc
			// 
			this.gcActionErrorDesc.Caption = "Error";
			this.gcActionErrorDesc.ColumnEdit = this.riMemoEdit1;
			this.gcActionErrorDesc.FieldName = "ERROR_DESC";
			this.gcActionErrorDesc.Name = "gcActionErrorDesc";
			this.gcActionErrorDesc.StyleName = "MemoStyle";
			this.gcActionErrorDesc.VisibleIndex = 10;
			this.gcActionErrorDesc.Width = 350;
			// 
			// gcActionWarning
			// 
			this.gcActionWarning.Caption = "Warning";
			this.gcActionWarning.ColumnEdit = this.riMemoEdit1;
			this.gcActionWarning.FieldName = "WARNING";
			this.gcActionWarning.Name = "gcActionWarning";
			this.gcActionWarning.StyleName = "MemoStyle";
			this.gcActionWarning.VisibleIndex = 11;
			this.gcActionWarning.Width = 100;
			// 
			// pmLogs
			// 
			this.pmLogs.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogProperties, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biCloseEtl, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biClearPreventFlag),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogShowSteps, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.biLogRefresh, true)});
			this.pmLogs.Manager = this.bmMain;
			this.pmLogs.Name = "pmLogs";
			// 
			// gdEtls
			// 
			this.gdEtls.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right));
			this.gdEtls.EditorsRepository = this.prMain;
			this.gdEtls.Location = new System.Drawing.Point(0, 29);
			this.gdEtls.MainView = this.gvEtls;
			this.gdEtls.Name = "gdEtls";
			this.bmMain.SetPopupContextMenu(this.gdEtls, this.pmLogs);
			this.gdEtls.Size = new System.Drawing.Size(582, 103);
			this.gdEtls.TabIndex = 7;
			this.gdEtls.Enter += new System.EventHandler(this.gdEtls_Enter);
			this.gdEtls.DoubleClick += new System.EventHandler(this.gdEtls_DoubleClick);
			this.gdEtls.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gdEtls_KeyPress);
			// 
			// gvEtls
			// 
			this.gvEtls.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)(DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.RowAutoHeight | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowIncrementalSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoFocusNewRow 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.FilterRowDropDownOnSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.SupportSortGroupingInGridLayout 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessTabKey 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessKeysInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessClipboardKeys 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessSpaceInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoPopulateColumns 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.UseCaseInsensitiveSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.StoreDataSourceState));
			this.gvEtls.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSuccessImage,
            this.gcEtlId,
            this.gcEtlName,
            this.gcEtlTimeStart,
            this.gcEtlTimeEnd,
            this.gcEtlDuration,
            this.gcEtlSuccess,
            this.gcPreventedFromRun,
            this.gcEtlError,
            this.gcEtlWarning,
            this.gcEtlTaskName,
            this.gcEtlTaskLogId});
			this.gvEtls.DefaultEdit = this.repositoryItemTextEdit6;
			this.gvEtls.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
			this.gvEtls.Name = "gvEtls";
			this.gvEtls.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowId;
			this.gvEtls.VertScrollTipFieldName = null;
			this.gvEtls.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)(DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.RowsExistAndAutoLines | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.UseWindowsFont 
            | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowHorzLines));
			this.gvEtls.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvEtls_FocusedRowChanged);
			this.gvEtls.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvEtls_CustomDrawCell);
			this.gvEtls.EndSorting += new System.EventHandler(this.gvEtls_EndSorting);
			this.gvEtls.GotFocus += new System.EventHandler(this.gvEtls_GotFocus);
			// 
			// gcSuccessImage
			// 
			this.gcSuccessImage.ColumnEdit = this.riPickImage;
			this.gcSuccessImage.FieldName = "SUCCESS_FLG";
			this.gcSuccessImage.MinWidth = 15;
			this.gcSuccessImage.Name = "gcSuccessImage";
			this.gcSuccessImage.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly 
            | DevExpress.XtraGrid.Columns.ColumnOptions.TabStop 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcSuccessImage.VisibleIndex = 0;
			this.gcSuccessImage.Width = 15;
			// 
			// gcEtlId
			// 
			this.gcEtlId.Caption = "Id";
			this.gcEtlId.FieldName = "ETL_ID";
			this.gcEtlId.Name = "gcEtlId";
			this.gcEtlId.SortOrder = DevExpress.XtraGrid.ColumnSortOrder.Descending;
			this.gcEtlId.VisibleIndex = 1;
			this.gcEtlId.Width = 50;
			// 
			// gcEtlName
			// 
			this.gcEtlName.Caption = "Name";
			this.gcEtlName.FieldName = "ETL_NAME";
			this.gcEtlName.Name = "gcEtlName";
			this.gcEtlName.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly 
            | DevExpress.XtraGrid.Columns.ColumnOptions.TabStop 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowFocus));
			this.gcEtlName.VisibleIndex = 2;
			this.gcEtlName.Width = 100;
			// 
			// gcEtlTimeStart
			// 
			this.gcEtlTimeStart.Caption = "Time Start";
			this.gcEtlTimeStart.FieldName = "TIME_START";
			this.gcEtlTimeStart.FormatString = "";
			this.gcEtlTimeStart.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcEtlTimeStart.Name = "gcEtlTimeStart";
			this.gcEtlTimeStart.VisibleIndex = 3;
			this.gcEtlTimeStart.Width = 120;
			// 
			// gcEtlTimeEnd
			// 
			this.gcEtlTimeEnd.Caption = "Time End";
			this.gcEtlTimeEnd.FieldName = "TIME_END";
			this.gcEtlTimeEnd.FormatString = "";
			this.gcEtlTimeEnd.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcEtlTimeEnd.Name = "gcEtlTimeEnd";
			this.gcEtlTimeEnd.VisibleIndex = 4;
			this.gcEtlTimeEnd.Width = 120;
			// 
			// gcEtlDuration
			// 
			this.gcEtlDuration.Caption = "Duration";
			this.gcEtlDuration.ColumnEdit = this.riDuration;
			this.gcEtlDuration.FieldName = "F_DUR__DURATION";
			this.gcEtlDuration.FormatString = "";
			this.gcEtlDuration.Name = "gcEtlDuration";
			this.gcEtlDuration.VisibleIndex = 5;
			this.gcEtlDuration.Width = 85;
			// 
			// gcEtlSuccess
			// 
			this.gcEtlSuccess.Caption = "Success";
			this.gcEtlSuccess.FieldName = "SUCCESS_FLG";
			this.gcEtlSuccess.Name = "gcEtlSuccess";
			this.gcEtlSuccess.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ShowWhenExpanded 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcEtlSuccess.VisibleIndex = 6;
			this.gcEtlSuccess.Width = MIN_HEIGHT;
			// 
			// gcPreventedFromRun
			// 
			this.gcPreventedFromRun.Caption = "Prevented";
			this.gcPreventedFromRun.FieldName = "PREVENT_RUN_FLG";
			this.gcPreventedFromRun.Name = "gcPreventedFromRun";
			this.gcPreventedFromRun.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ShowWhenExpanded 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcPreventedFromRun.VisibleIndex = 7;
			// 
			// gcEtlError
			// 
			this.gcEtlError.Caption = "Error";
			this.gcEtlError.ColumnEdit = this.riMemoEdit1;
			this.gcEtlError.FieldName = "ERROR_DESC";
			this.gcEtlError.Name = "gcEtlError";
			this.gcEtlError.StyleName = "MemoStyle";
			this.gcEtlError.VisibleIndex = 8;
			this.gcEtlError.Width = 350;
			// 
			// gcEtlWarning
			// 
			this.gcEtlWarning.Caption = "Warning";
			this.gcEtlWarning.ColumnEdit = this.riMemoEdit1;
			this.gcEtlWarning.FieldName = "WARNING";
			this.gcEtlWarning.Name = "gcEtlWarning";
			this.gcEtlWarning.StyleName = "MemoStyle";
			this.gcEtlWarning.VisibleIndex = 9;
			this.gcEtlWarning.Width = 100;
			// 
			// gcEtlTaskName
			// 
			this.gcEtlTaskName.Caption = "Task Name";
			this.gcEtlTaskName.FieldName = "TASK_NAME";
			this.gcEtlTaskName.Name = "gcEtlTaskName";
			this.gcEtlTaskName.VisibleIndex = 10;
			this.gcEtlTaskName.Width = 120;
			// 
			// gcEtlTaskLogId
			// 
			this.gcEtlTaskLogId.Caption = "Task Log Id";
			this.gcEtlTaskLogId.FieldName = "TASK_LOG_ID";
			this.gcEtlTaskLogId.MinWidth = 10;
			this.gcEtlTaskLogId.Name = "gcEtlTaskLogId";
			this.gcEtlTaskLogId.Width = 10;
			// 
			// gdSteps
			// 
			this.gdSteps.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right));
			this.gdSteps.EditorsRepository = this.prMain;
			this.gdSteps.Location = new System.Drawing.Point(0, 25);
			this.gdSteps.MainView = this.gvSteps;
			this.gdSteps.Name = "gdSteps";
			this.bmMain.SetPopupContextMenu(this.gdSteps, this.pmLogs);
			this.gdSteps.Size = new System.Drawing.Size(582, 73);
			this.gdSteps.TabIndex = 10;
			this.gdSteps.Enter += new System.EventHandler(this.gdEtls_Enter);
			this.gdSteps.DoubleClick += new System.EventHandler(this.gdEtls_DoubleClick);
			this.gdSteps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gdEtls_KeyPress);
			// 
			// gvSteps
			// 
			this.gvSteps.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)(DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.RowAutoHeight | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.MergeAutoHeights 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.MoveGroupColumnsWhenGrouping 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowIncrementalSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoFocusNewRow 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.FilterRowDropDownOnSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.SupportSortGroupingInGridLayout 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessTabKey 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessKeysInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.CopyToClipboardWithRowHeaders 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessClipboardKeys 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.ProcessSpaceInEditor 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AutoPopulateColumns 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.UseCaseInsensitiveSearch 
            | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.StoreDataSourceState));
			this.gvSteps.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcStepsSuccessImage,
            this.gcStepId,
            this.gcStepName,
            this.gcObjectName,
            this.gcStepRowsSucceed,
            this.gcStepRowsFailed,
            this.gcStepTimeStart,
            this.gcStepTimeEnd,
            this.gcStepDuration,
            this.gcTimeLastUpdated,
            this.gcStepSuccessFlag,
            this.gcStepError,
            this.gcStepWarning});
			this.gvSteps.DefaultEdit = this.repositoryItemTextEdit7;
			this.gvSteps.Name = "gvSteps";
			this.gvSteps.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowId;
			this.gvSteps.VertScrollTipFieldName = null;
			this.gvSteps.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)(DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.RowsExistAndAutoLines | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.UseWindowsFont 
            | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowHorzLines));
			this.gvSteps.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvSteps_FocusedRowChanged);
			this.gvSteps.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvSteps_CustomDrawCell);
			this.gvSteps.EndSorting += new System.EventHandler(this.gvSteps_EndSorting);
			this.gvSteps.GotFocus += new System.EventHandler(this.gvSteps_GotFocus);
			// 
			// gcStepsSuccessImage
			// 
			this.gcStepsSuccessImage.ColumnEdit = this.riPickImage;
			this.gcStepsSuccessImage.FieldName = "SUCCESS_FLG";
			this.gcStepsSuccessImage.MinWidth = 15;
			this.gcStepsSuccessImage.Name = "gcStepsSuccessImage";
			this.gcStepsSuccessImage.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly 
            | DevExpress.XtraGrid.Columns.ColumnOptions.TabStop 
            | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcStepsSuccessImage.VisibleIndex = 0;
			this.gcStepsSuccessImage.Width = 15;
			// 
			// gcStepId
			// 
			this.gcStepId.Caption = "Id";
			this.gcStepId.FieldName = "STEP_ID";
			this.gcStepId.Name = "gcStepId";
			this.gcStepId.SortOrder = DevExpress.XtraGrid.ColumnSortOrder.Descending;
			this.gcStepId.VisibleIndex = 1;
			this.gcStepId.Width = 50;
			// 
			// gcStepName
			// 
			this.gcStepName.Caption = "Step Name";
			this.gcStepName.FieldName = "STEP_NAME";
			this.gcStepName.Name = "gcStepName";
			this.gcStepName.VisibleIndex = 2;
			this.gcStepName.Width = 100;
			// 
			// gcObjectName
			// 
			this.gcObjectName.Caption = "Object Name";
			this.gcObjectName.FieldName = "OBJECT_NAME";
			this.gcObjectName.Name = "gcObjectName";
			this.gcObjectName.VisibleIndex = 3;
			this.gcObjectName.Width = 120;
			// 
			// gcStepRowsSucceed
			// 
			this.gcStepRowsSucceed.Caption = "Rows Succeed";
			this.gcStepRowsSucceed.FieldName = "ROWS_SUCCEED";
			this.gcStepRowsSucceed.Name = "gcStepRowsSucceed";
			this.gcStepRowsSucceed.VisibleIndex = 4;
			this.gcStepRowsSucceed.Width = 120;
			// 
			// gcStepRowsFailed
			// 
			this.gcStepRowsFailed.Caption = "Rows Failed";
			this.gcStepRowsFailed.FieldName = "ROWS_FAILED";
			this.gcStepRowsFailed.Name = "gcStepRowsFailed";
			this.gcStepRowsFailed.VisibleIndex = 5;
			this.gcStepRowsFailed.Width = 110;
			// 
			// gcStepTimeStart
			// 
			this.gcStepTimeStart.Caption = "Time Start";
			this.gcStepTimeStart.FieldName = "TIME_START";
			this.gcStepTimeStart.FormatString = "";
			this.gcStepTimeStart.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcStepTimeStart.Name = "gcStepTimeStart";
			this.gcStepTimeStart.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcStepTimeStart.VisibleIndex = 6;
			this.gcStepTimeStart.Width = 120;
			// 
			// gcStepTimeEnd
			// 
			this.gcStepTimeEnd.Caption = "Time End";
			this.gcStepTimeEnd.FieldName = "TIME_END";
			this.gcStepTimeEnd.FormatString = "";
			this.gcStepTimeEnd.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcStepTimeEnd.Name = "gcStepTimeEnd";
			this.gcStepTimeEnd.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcStepTimeEnd.VisibleIndex = 7;
			this.gcStepTimeEnd.Width = 120;
			// 
			// gcStepDuration
			// 
			this.gcStepDuration.Caption = "Duration";
			this.gcStepDuration.ColumnEdit = this.riDuration;
			this.gcStepDuration.FieldName = "F_DUR__DURATION";
			this.gcStepDuration.Name = "gcStepDuration";
			this.gcStepDuration.VisibleIndex = 8;
			this.gcStepDuration.Width = 85;
			// 
			// gcTimeLastUpdated
			// 
			this.gcTimeLastUpdated.Caption = "Last Updated";
			this.gcTimeLastUpdated.FieldName = "TIME_LAST_UPDATE";
			this.gcTimeLastUpdated.FormatString = "";
			this.gcTimeLastUpdated.FormatType = DevExpress.XtraGrid.Columns.FormatTypeEnum.DateTime;
			this.gcTimeLastUpdated.Name = "gcTimeLastUpdated";
			this.gcTimeLastUpdated.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted | DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcTimeLastUpdated.VisibleIndex = 9;
			this.gcTimeLastUpdated.Width = 120;
			// 
			// gcStepSuccessFlag
			// 
			this.gcStepSuccessFlag.Caption = "Success";
			this.gcStepSuccessFlag.FieldName = "SUCCESS_FLG";
			this.gcStepSuccessFlag.Name = "gcStepSuccessFlag";
			this.gcStepSuccessFlag.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(DevExpress.XtraGrid.Columns.ColumnOptions.Editable | DevExpress.XtraGrid.Columns.ColumnOptions.ShowWhenExpanded 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowMove 
            | DevExpress.XtraGrid.Columns.ColumnOptions.AllowSize));
			this.gcStepSuccessFlag.VisibleIndex = 10;
			this.gcStepSuccessFlag.Width = MIN_HEIGHT;
			// 
			// gcStepError
			// 
			this.gcStepError.Caption = "Error";
			this.gcStepError.ColumnEdit = this.riMemoEdit1;
			this.gcStepError.FieldName = "ERROR_DESC";
			this.gcStepError.Name = "gcStepError";
			this.gcStepError.StyleName = "MemoStyle";
			this.gcStepError.VisibleIndex = 11;
			this.gcStepError.Width = 350;
			// 
			// gcStepWarning
			// 
			this.gcStepWarning.Caption = "Warning";
			this.gcStepWarning.ColumnEdit = this.riMemoEdit1;
			this.gcStepWarning.FieldName = "WARNING";
			this.gcStepWarning.Name = "gcStepWarning";
			this.gcStepWarning.StyleName = "MemoStyle";
			this.gcStepWarning.VisibleIndex = 12;
			this.gcStepWarning.Width = 100;
			// 
			// tcMain
			// 
			this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tpSchedule,
            this.tpLogs});
			this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMain.ImageList = this.ilToolbar;
			this.tcMain.Location = new System.Drawing.Point(0, 48);
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.Size = new System.Drawing.Size(592, 406);
			this.tcMain.TabIndex = 17;
			this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
			// 
			// tpSchedule
			// 
			this.tpSchedule.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnMainDetail,
            this.pnTopDelimer,
            this.spTasksMoments,
            this.pnEtlTasks});
			this.tpSchedule.ImageIndex = 7;
			this.tpSchedule.Location = new System.Drawing.Point(4, 23);
			this.tpSchedule.Name = "tpSchedule";
			this.tpSchedule.Size = new System.Drawing.Size(584, 379);
			this.tpSchedule.TabIndex = 0;
			this.tpSchedule.Text = "Schedule";
			// 
			// pnMainDetail
			// 
			this.pnMainDetail.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tcDetail});
			this.pnMainDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnMainDetail.Location = new System.Drawing.Point(0, 133);
			this.pnMainDetail.Name = "pnMainDetail";
			this.pnMainDetail.Size = new System.Drawing.Size(584, 246);
			this.pnMainDetail.TabIndex = 22;
			// 
			// tcDetail
			// 
			this.tcDetail.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tpTaskLogs,
            this.tpLaunchMoments});
			this.tcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcDetail.Name = "tcDetail";
			this.tcDetail.SelectedIndex = 0;
			this.tcDetail.Size = new System.Drawing.Size(584, 246);
			this.tcDetail.TabIndex = 19;
			this.tcDetail.SelectedIndexChanged += new System.EventHandler(this.tcDetail_SelectedIndexChanged);
			// 
			// tpTaskLogs
			// 
			this.tpTaskLogs.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gdTaskLog});
			this.tpTaskLogs.Location = new System.Drawing.Point(4, 22);
			this.tpTaskLogs.Name = "tpTaskLogs";
			this.tpTaskLogs.Size = new System.Drawing.Size(576, 220);
			this.tpTaskLogs.TabIndex = 1;
			this.tpTaskLogs.Text = "Task Logs";
			this.tpTaskLogs.Visible = false;
			// 
			// tpLaunchMoments
			// 
			this.tpLaunchMoments.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gdLaunchMoments});
			this.tpLaunchMoments.Location = new System.Drawing.Point(4, 22);
			this.tpLaunchMoments.Name = "tpLaunchMoments";
			this.tpLaunchMoments.Size = new System.Drawing.Size(576, 220);
			this.tpLaunchMoments.TabIndex = 0;
			this.tpLaunchMoments.Text = "Launch Moments";
			// 
			// pnTopDelimer
			// 
			this.pnTopDelimer.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTopDelimer.Location = new System.Drawing.Point(0, 132);
			this.pnTopDelimer.Name = "pnTopDelimer";
			this.pnTopDelimer.Size = new System.Drawing.Size(584, 1);
			this.pnTopDelimer.TabIndex = 21;
			// 
			// spTasksMoments
			// 
			this.spTasksMoments.Dock = System.Windows.Forms.DockStyle.Top;
			this.spTasksMoments.Location = new System.Drawing.Point(0, 129);
			this.spTasksMoments.Name = "spTasksMoments";
			this.spTasksMoments.Size = new System.Drawing.Size(584, 3);
			this.spTasksMoments.TabIndex = 20;
			this.spTasksMoments.TabStop = false;
			// 
			// pnEtlTasks
			// 
			this.pnEtlTasks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnEtlTasks.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.llShowEtlLog,
            this.gdEtlTasks,
            this.lbEtlTasks});
			this.pnEtlTasks.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnEtlTasks.Name = "pnEtlTasks";
			this.pnEtlTasks.Size = new System.Drawing.Size(584, 129);
			this.pnEtlTasks.TabIndex = 19;
			// 
			// llShowEtlLog
			// 
			this.llShowEtlLog.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.llShowEtlLog.AutoSize = true;
			this.llShowEtlLog.Location = new System.Drawing.Point(497, 8);
			this.llShowEtlLog.Name = "llShowEtlLog";
			this.llShowEtlLog.Size = new System.Drawing.Size(78, 13);
			this.llShowEtlLog.TabIndex = 10;
			this.llShowEtlLog.TabStop = true;
			this.llShowEtlLog.Text = "Show ETL Log";
			this.llShowEtlLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llShowEtlLog_LinkClicked);
			// 
			// lbEtlTasks
			// 
			this.lbEtlTasks.AutoSize = true;
			this.lbEtlTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbEtlTasks.Location = new System.Drawing.Point(5, 8);
			this.lbEtlTasks.Name = "lbEtlTasks";
			this.lbEtlTasks.Size = new System.Drawing.Size(60, 13);
			this.lbEtlTasks.TabIndex = 6;
			this.lbEtlTasks.Text = "ETL Tasks";
			// 
			// tpLogs
			// 
			this.tpLogs.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.spActionsSteps,
            this.spEtlsActions,
            this.pnMain,
            this.pnTop,
            this.pnBottom});
			this.tpLogs.ImageIndex = 6;
			this.tpLogs.Location = new System.Drawing.Point(4, 23);
			this.tpLogs.Name = "tpLogs";
			this.tpLogs.Size = new System.Drawing.Size(584, 379);
			this.tpLogs.TabIndex = 1;
			this.tpLogs.Text = "Logs";
			// 
			// spActionsSteps
			// 
			this.spActionsSteps.BackColor = System.Drawing.SystemColors.ControlLight;
			this.spActionsSteps.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.spActionsSteps.Location = new System.Drawing.Point(0, 276);
			this.spActionsSteps.Name = "spActionsSteps";
			this.spActionsSteps.Size = new System.Drawing.Size(584, 3);
			this.spActionsSteps.TabIndex = 19;
			this.spActionsSteps.TabStop = false;
			// 
			// spEtlsActions
			// 
			this.spEtlsActions.BackColor = System.Drawing.SystemColors.ControlLight;
			this.spEtlsActions.Dock = System.Windows.Forms.DockStyle.Top;
			this.spEtlsActions.Location = new System.Drawing.Point(0, 136);
			this.spEtlsActions.Name = "spEtlsActions";
			this.spEtlsActions.Size = new System.Drawing.Size(584, 3);
			this.spEtlsActions.TabIndex = 18;
			this.spEtlsActions.TabStop = false;
			// 
			// pnMain
			// 
			this.pnMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gdActions,
            this.lbActions});
			this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnMain.Location = new System.Drawing.Point(0, 136);
			this.pnMain.Name = "pnMain";
			this.pnMain.Size = new System.Drawing.Size(584, 143);
			this.pnMain.TabIndex = 17;
			// 
			// lbActions
			// 
			this.lbActions.AutoSize = true;
			this.lbActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbActions.Location = new System.Drawing.Point(5, 5);
			this.lbActions.Name = "lbActions";
			this.lbActions.Size = new System.Drawing.Size(43, 13);
			this.lbActions.TabIndex = 7;
			this.lbActions.Text = "Actions";
			// 
			// pnTop
			// 
			this.pnTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnTop.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnFilterInfo,
            this.gdEtls,
            this.lbEtls});
			this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTop.Name = "pnTop";
			this.pnTop.Size = new System.Drawing.Size(584, 136);
			this.pnTop.TabIndex = 15;
			// 
			// pnFilterInfo
			// 
			this.pnFilterInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right));
			this.pnFilterInfo.BackColor = System.Drawing.SystemColors.Info;
			this.pnFilterInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbFilterInfo,
            this.cbTaskFilter});
			this.pnFilterInfo.Location = new System.Drawing.Point(80, 6);
			this.pnFilterInfo.Name = "pnFilterInfo";
			this.pnFilterInfo.Size = new System.Drawing.Size(495, 17);
			this.pnFilterInfo.TabIndex = 10;
			this.pnFilterInfo.Visible = false;
			// 
			// lbFilterInfo
			// 
			this.lbFilterInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right));
			this.lbFilterInfo.Location = new System.Drawing.Point(20, 0);
			this.lbFilterInfo.Name = "lbFilterInfo";
			this.lbFilterInfo.Size = new System.Drawing.Size(475, 17);
			this.lbFilterInfo.TabIndex = 1;
			this.lbFilterInfo.Text = "Filter Info";
			// 
			// cbTaskFilter
			// 
			this.cbTaskFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left));
			this.cbTaskFilter.Location = new System.Drawing.Point(3, 2);
			this.cbTaskFilter.Name = "cbTaskFilter";
			this.cbTaskFilter.Size = new System.Drawing.Size(14, 14);
			this.cbTaskFilter.TabIndex = 0;
			this.cbTaskFilter.CheckedChanged += new System.EventHandler(this.cbTaskFilter_CheckedChanged);
			// 
			// lbEtls
			// 
			this.lbEtls.AutoSize = true;
			this.lbEtls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbEtls.Location = new System.Drawing.Point(5, 8);
			this.lbEtls.Name = "lbEtls";
			this.lbEtls.Size = new System.Drawing.Size(56, 13);
			this.lbEtls.TabIndex = 6;
			this.lbEtls.Text = "ETL Runs";
			// 
			// pnBottom
			// 
			this.pnBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gdSteps,
            this.lbSteps});
			this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnBottom.Location = new System.Drawing.Point(0, 279);
			this.pnBottom.Name = "pnBottom";
			this.pnBottom.Size = new System.Drawing.Size(584, 100);
			this.pnBottom.TabIndex = 16;
			// 
			// lbSteps
			// 
			this.lbSteps.AutoSize = true;
			this.lbSteps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbSteps.Location = new System.Drawing.Point(5, 5);
			this.lbSteps.Name = "lbSteps";
			this.lbSteps.Size = new System.Drawing.Size(34, 13);
			this.lbSteps.TabIndex = 9;
			this.lbSteps.Text = "Steps";
			// 
			// biHelpRegister
			// 
			this.biHelpRegister.Caption = "Register...";
			this.biHelpRegister.CategoryIndex = 4;
			this.biHelpRegister.Id = 33;
			this.biHelpRegister.Name = "biHelpRegister";
			this.biHelpRegister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biHelpRegister_ItemClick);
			// 
			// CxViewerMainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 473);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tcMain,
            this.pnRight,
            this.pnLeft,
            this.barDockControl3,
            this.barDockControl4,
            this.barDockControl2,
            this.barDockControl1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(600, 500);
			this.Name = "CxViewerMainForm";
			this.Text = APP_NAME;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CxViewerMainForm_Closing);
			this.Load += new System.EventHandler(this.CxViewerMainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.riPickImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riMemoEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riMemoEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmProperies)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdLaunchMoments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvLaunchMoments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmSchedule)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdTaskLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTaskLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdEtlTasks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvEtlTasks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmLogs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdEtls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvEtls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdSteps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSteps)).EndInit();
			this.tcMain.ResumeLayout(false);
			this.tpSchedule.ResumeLayout(false);
			this.pnMainDetail.ResumeLayout(false);
			this.tcDetail.ResumeLayout(false);
			this.tpTaskLogs.ResumeLayout(false);
			this.tpLaunchMoments.ResumeLayout(false);
			this.pnEtlTasks.ResumeLayout(false);
			this.tpLogs.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.pnTop.ResumeLayout(false);
			this.pnFilterInfo.ResumeLayout(false);
			this.pnBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
