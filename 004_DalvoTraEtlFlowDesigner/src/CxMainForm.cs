/*
 * Edits one ETL definition held in the shared CxEtl.Etl object, showing its main, on-error and
 * finally flows as three diagram views on tabs. Main parses arguments into static fields and
 * builds the form. The Load handler then checks registration, fills the action palette, restores
 * toolbars and opens any start-up file. Menu, toolbar and popup handlers forward to small
 * protected methods that call CxEtl.Etl and redraw the view of the selected tab through
 * CurrentView. A drawing mode chosen on the palette decides what a click or drop on a view
 * creates, and also sets the cursor, status text and help topic.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Threading;
using Northwoods.Go;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// The main window. It owns three CxEtlView instances, one per tab, and binds them to the
	/// matching flows of CxEtl.Etl. Most state is per instance. The status-bar item, the bypass
	/// flag and the argument array are static, so Main and the nested wait-cursor class can use
	/// them without a form reference.
	/// </summary>
	public class CxMainForm : CxBaseForm
	{
        #region Nested Types
        /// <summary>
        /// Normal selects and edits existing objects. ActionDrawing creates an action of
        /// m_CurrentActionType where the user clicks or drops. CommentDrawing creates a comment
        /// there. SetMode shows a cross cursor on all three views for either drawing mode.
        /// </summary>
        protected enum NxMode
        {
            Normal,
            ActionDrawing,
            CommentDrawing
        }

        /// <summary>
        /// A wait cursor that also puts a message in the status bar for the length of a using block
        /// and puts the earlier caption back on Dispose. It reaches the status bar through the
        /// static m_StatusBarPanel, so it only works after a CxMainForm constructor has assigned
        /// that field.
        /// </summary>
        protected class CxWaitCursorWithMessage: CxBaseForm.CxWaitCursor
        {
            private string m_Message;
            /// <summary>
            /// With this constructor m_Message stays null, so Dispose leaves the status caption as
            /// it is. DoEvents lets the cursor change be painted before the caller starts blocking
            /// work on the UI thread.
            /// </summary>
            public CxWaitCursorWithMessage()
            {
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
            }

            public CxWaitCursorWithMessage(string message)
            {
                // The current caption is kept first so Dispose can restore it. The link is
                // invalidated and messages are pumped so the new text is painted even though the
                // UI thread is about to stay busy.
                m_Message = m_StatusBarPanel.Caption;
                m_StatusBarPanel.Caption = message;
                m_StatusBarPanel.Links[0].Invalidate();
                Application.DoEvents();

                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
            }
            
            /// <summary>
            /// The caption is restored only when the message constructor ran, because only that
            /// constructor sets m_Message. For this reason callers set their final status text
            /// after the using block ends; a status set inside the block would be overwritten here.
            /// </summary>
            public override void Dispose()
            {
                base.Dispose();
                if (m_Message != null)
                {
                    m_StatusBarPanel.Caption = m_Message;
                    m_StatusBarPanel.Links[0].Invalidate();
                    Application.DoEvents();
                }
            }
        }
        #endregion

        #region Global fields: state
        /// <summary>
        /// Used as the title prefix in SetAppTitle and as the caption of the unsaved-changes
        /// prompt.
        /// </summary>
        protected const string APP_NAME = "GS ETLFlowDesigner";
        /// <summary>
        /// Shown during a palette drag while the pointer is outside the views: at drag start, after
        /// DragLeave, and after a drop on the palette.
        /// </summary>
        protected const string CURSOR_MOVE_TO_CREATE = "Move cursor into drawing region to create";
        /// <summary>
        /// Shown by SetStatusBarInfo whenever a drawing mode is active and no drag is in progress;
        /// the action type or comment label is appended.
        /// </summary>
        protected const string CLICK_ON_REGION_TO_CREATE = "Click on drawing region to create";
        /// <summary>
        /// Shown by etlViewDragOver only while a palette drag is in progress and a drawing mode is
        /// set.
        /// </summary>
        protected const string RELEASE_BUTTON_TO_CREATE = "Release left button in drawing region to create";
        /// <summary>
        /// Default status text, used when nothing is selected in Normal mode and as the fallback
        /// for a null message.
        /// </summary>
        protected const string STATE_READY = "Ready";
        /// <summary>
        /// Static so the nested wait-cursor class can change it. The constructor assigns biInfo, so
        /// the field points at the status item of the most recently constructed form.
        /// </summary>
        protected static  BarStaticItem m_StatusBarPanel;
        /// <summary>
        /// Set by ExtractArguments when one specific literal argument is present. DoValidate passes
        /// it to the registration check.
        /// </summary>
        protected static bool m_BypassRegistration = false;
        /// <summary>
        /// The command-line arguments left after ExtractArguments removes the switches it handles.
        /// OpenStartUpFile uses it only when exactly one argument remains.
        /// </summary>
        protected static string[] m_Args;
        protected NxMode m_Mode = NxMode.Normal;
        /// <summary>
        /// Non-null only in ActionDrawing mode, where it holds the type taken from the pressed
        /// palette button's Tag. GetStatusInfo, GetFormTopic and GetHelpUrl dereference it in that
        /// mode.
        /// </summary>
        protected CxActionType m_CurrentActionType = null;
        protected ImageList ilToolbar;
		private System.ComponentModel.IContainer components;
        protected ImageList ilPalette;
        protected TabControl tcEtlFlows;
        protected TabPage tpMainFlow;
        protected TabPage tpOnErrorFlow;
        protected Panel pnEmptyPlace;
        protected TabPage tpFinallyFlow;
        protected ToolTip ttZoom;
        protected CxEtlView evMainFlow;
        protected CxEtlView evOnErrorFlow;
        protected CxEtlView evFinallyFlow;
        /// <summary>
        /// Re-entrancy guard for SetZoomScale. UpdateZoom writes the zoom combo, and that change
        /// can raise EditValueChanged, which calls SetZoomScale again.
        /// </summary>
        protected bool m_InSetZoomScale = false;
        protected CxRecentFilesDevExpress m_RecentFiles;
        protected Label lbZoomScale;
        /// <summary>
        /// Document coordinates of the last left-button press in any view. Duplicate subtracts this
        /// point from the release point to get the offset of a copy.
        /// </summary>
        protected PointF m_MouseDownPosF;
        protected PointF m_MouseUpPosF;
        /// <summary>
        /// True from the start of a palette drag in biActionItemPress until a drop on a view. While
        /// it is set, DragOver shows the release hint instead of the normal status.
        /// </summary>
        protected bool m_DragActionInProgress = false;
        protected ImageList ilViewIcon;
        /// <summary>
        /// True while the user is typing in the zoom combo, so EditValueChanged does not apply
        /// every keystroke as a new scale.
        /// </summary>
        protected bool m_ZoomComboKeyPress = false;
        protected PageSetupDialog psMain;
        protected BarDockControl barDockControl1;
        protected BarDockControl barDockControl2;
        protected BarDockControl barDockControl3;
        protected BarDockControl barDockControl4;
        protected BarManager bmMain;
        protected Bar tbMainMenu;
        protected Bar tbToolBar;
        protected BarLargeButtonItem bbComment;
        protected BarLargeButtonItem bbArrow;
        protected PersistentRepository prMain;
        protected Bar tbActions;
        protected RepositoryItemTextEdit repositoryItemTextEdit1;
        protected BarSubItem biFile;
        protected BarSubItem biEdit;
        protected BarSubItem biView;
        protected BarSubItem biWorkFlow;
        protected BarSubItem biTools;
        protected BarSubItem biHelp;
        protected BarButtonItem biFileNew;
        protected BarLargeButtonItem biActionComment;
        protected BarLargeButtonItem biActionArrow;
        protected BarEditItem biViewZoomScale;
        protected RepositoryItemComboBox repositoryItemComboBox2;
        protected BarButtonItem biEditUndo;
        protected BarButtonItem biEditRedo;
        protected BarButtonItem biFileOpen;
        protected BarButtonItem biFileSave;
        protected BarButtonItem biFileSaveAs;
        protected BarButtonItem biFileExport;
        protected BarButtonItem biFileImport;
        protected BarButtonItem biFilePageSetup;
        protected BarButtonItem biFilePrintPreview;
        protected BarButtonItem biFilePrint;
        protected BarSubItem biFileRecentFiles;
        protected BarButtonItem biFileExit;
        protected BarButtonItem biEditCut;
        protected BarButtonItem biEditCopy;
        protected BarButtonItem biEditPaste;
        protected BarButtonItem biEditDelete;
        protected BarButtonItem biEditDeleteAll;
        protected BarButtonItem biEditSelectAll;
        protected BarButtonItem biEditFind;
        protected BarSubItem biEditAlignDistribute;
        protected BarSubItem biEditArrange;
        protected BarButtonItem biEditAlignHorizontal;
        protected BarButtonItem biEditAlignVertical;
        protected BarButtonItem biEditDistribHorizontal;
        protected BarButtonItem biEditDistribVertical;
        protected BarButtonItem biEditArrangeHorizontal;
        protected BarButtonItem biEditArrangeVertical;
        protected BarButtonItem biViewZoomIn;
        protected BarButtonItem biViewZoomOut;
        protected BarButtonItem biViewFitToScreen;
        protected BarButtonItem biViewOverview;
        protected BarButtonItem biViewRefresh;
        protected BarButtonItem biWorkflowEdit;
        protected BarButtonItem biWorkflowAddSuccessCondition;
        protected BarButtonItem biWorkflowAddFailureCondition;
        protected BarButtonItem biWorkflowAddCondition;
        protected BarButtonItem biWorkflowIgnoreSelection;
        protected BarButtonItem biWorkflowClearIgnoreFlag;
        protected BarButtonItem biWorkflowValidate;
        protected BarButtonItem biWorkflowRun;
        protected BarButtonItem biToolsDatabaseConnections;
        protected BarButtonItem biToolsMSOlapConnections;
        protected BarButtonItem biToolsMSBcpConnections;
        protected BarButtonItem biToolsSqlLoaderConnections;
        protected BarButtonItem biToolsInformaticaConnections;
        protected BarButtonItem biToolsEtlLogViewer;
        protected BarButtonItem biToolsEtlOptions;
        protected BarButtonItem biToolsConfigure;
        protected BarButtonItem biHelpAbout;
        protected BarButtonItem biToolsResetToolbars;
        protected BarSubItem biFileRecentFilesList;
        protected PopupMenu popupMenu;
        protected BarButtonItem piAddSuccessCondition;
        protected BarButtonItem piAddFailureCondition;
        protected BarButtonItem piAddCondition;
        protected BarButtonItem piEdit;
        protected BarButtonItem piRunAction;
        protected BarButtonItem piIgnoreSelection;
        protected BarButtonItem piClearIgnoreFlag;
        protected BarButtonItem piCut;
        protected BarButtonItem piCopy;
        protected BarButtonItem piPaste;
        protected BarButtonItem piDelete;
        protected BarButtonItem piSelectAll;
        protected BarButtonItem piResetToolbars;
        protected BarStaticItem biInfo;
        protected PersistentRepository persistentRepository1;
        protected BarButtonItem biViewZoomNormal;
        protected BarButtonItem biHelpRegister;
        protected BarButtonItem biEditCopyPicture;
        protected BarButtonItem biHelpHelp;
        protected BarButtonItem biNormalMode;
        protected BarButtonItem biGanttChartMode;
        protected BarButtonItem biSchedulerMode;
        protected Panel pnErrorFlowScale;
        protected Panel pnFinallyFlowScale;
        protected Panel pnMainFlowScale;
        protected Panel pnMainFlow;
        protected Panel pnOnErrorFlow;
        protected Panel pnFinallyFlow;
        protected BarButtonItem biToolsServerConnections;
        protected BarButtonItem biFileOpenRemote;
        protected BarButtonItem biToolsDecisionStreamConnections;
        protected BarButtonItem biFileSaveAsRemote;
        protected BarButtonItem biFileUploadEtlFiles;
        protected BarButtonItem biFileDownloadEtlFiles;
        protected Bar tbStatusBar;
        protected NxProductType m_ProductType = NxProductType.Demo;
        #endregion

        public NxProductType ProductType
        {
            get { return m_ProductType; }
            set { m_ProductType = value; }
        }

        #region Global methods: Initialize controls
        /// <summary>
        /// The controls must exist before InitGoDiagram puts the views into their panels. After
        /// that the status item is published to the static field for the wait cursor. The Idle
        /// handler keeps the Undo and Redo items enabled only when the undo manager allows them.
        /// </summary>
        public CxMainForm()
        {
            InitializeComponent();
            InitGoDiagram();
            m_StatusBarPanel = biInfo;
            Application.Idle += new EventHandler(OnApplicationIdle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. Each tab page has a scale strip docked at the top and a fill
        /// panel that InitGoDiagram later gives a view, and each page's Tag holds its flow type.
        /// The bar manager's Bars array order is load-bearing: GetMainMenuBar, GetToolBar and
        /// GetPaletteBar fetch bars by index 0, 1 and 2. The palette starts with Arrow and Comment
        /// in check group 1, which LoadActions extends. The zoom combo offers fixed percentages
        /// plus Fit. KeyPreview lets the form's key handlers see keys before the focused control
        /// does.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CxMainForm));
            ilToolbar = new ImageList(components);
            ilPalette = new ImageList(components);
            tcEtlFlows = new TabControl();
            tpMainFlow = new TabPage();
            pnMainFlow = new Panel();
            pnMainFlowScale = new Panel();
            tpOnErrorFlow = new TabPage();
            pnOnErrorFlow = new Panel();
            pnErrorFlowScale = new Panel();
            tpFinallyFlow = new TabPage();
            pnFinallyFlow = new Panel();
            pnFinallyFlowScale = new Panel();
            pnEmptyPlace = new Panel();
            ttZoom = new ToolTip(components);
            lbZoomScale = new Label();
            ilViewIcon = new ImageList(components);
            psMain = new PageSetupDialog();
            bmMain = new BarManager();
            tbMainMenu = new Bar();
            biFile = new BarSubItem();
            biFileNew = new BarButtonItem();
            biFileOpen = new BarButtonItem();
            biFileSave = new BarButtonItem();
            biFileSaveAs = new BarButtonItem();
            biFileOpenRemote = new BarButtonItem();
            biFileSaveAsRemote = new BarButtonItem();
            biFileExport = new BarButtonItem();
            biFileImport = new BarButtonItem();
            biFileUploadEtlFiles = new BarButtonItem();
            biFileDownloadEtlFiles = new BarButtonItem();
            biFilePageSetup = new BarButtonItem();
            biFilePrintPreview = new BarButtonItem();
            biFilePrint = new BarButtonItem();
            biFileRecentFilesList = new BarSubItem();
            biFileExit = new BarButtonItem();
            biEdit = new BarSubItem();
            biEditUndo = new BarButtonItem();
            biEditRedo = new BarButtonItem();
            biEditCut = new BarButtonItem();
            biEditCopy = new BarButtonItem();
            biEditCopyPicture = new BarButtonItem();
            biEditPaste = new BarButtonItem();
            biEditDelete = new BarButtonItem();
            biEditDeleteAll = new BarButtonItem();
            biEditSelectAll = new BarButtonItem();
            biEditFind = new BarButtonItem();
            biEditAlignDistribute = new BarSubItem();
            biEditAlignHorizontal = new BarButtonItem();
            biEditAlignVertical = new BarButtonItem();
            biEditDistribHorizontal = new BarButtonItem();
            biEditDistribVertical = new BarButtonItem();
            biEditArrange = new BarSubItem();
            biEditArrangeHorizontal = new BarButtonItem();
            biEditArrangeVertical = new BarButtonItem();
            biView = new BarSubItem();
            biViewZoomIn = new BarButtonItem();
            biViewZoomOut = new BarButtonItem();
            biViewZoomNormal = new BarButtonItem();
            biViewFitToScreen = new BarButtonItem();
            biViewOverview = new BarButtonItem();
            biViewRefresh = new BarButtonItem();
            biToolsResetToolbars = new BarButtonItem();
            biWorkFlow = new BarSubItem();
            biWorkflowEdit = new BarButtonItem();
            biWorkflowAddSuccessCondition = new BarButtonItem();
            biWorkflowAddFailureCondition = new BarButtonItem();
            biWorkflowAddCondition = new BarButtonItem();
            biWorkflowIgnoreSelection = new BarButtonItem();
            biWorkflowClearIgnoreFlag = new BarButtonItem();
            biWorkflowValidate = new BarButtonItem();
            biWorkflowRun = new BarButtonItem();
            biTools = new BarSubItem();
            biToolsServerConnections = new BarButtonItem();
            biToolsDatabaseConnections = new BarButtonItem();
            biToolsMSOlapConnections = new BarButtonItem();
            biToolsMSBcpConnections = new BarButtonItem();
            biToolsSqlLoaderConnections = new BarButtonItem();
            biToolsInformaticaConnections = new BarButtonItem();
            biToolsDecisionStreamConnections = new BarButtonItem();
            biToolsEtlLogViewer = new BarButtonItem();
            biToolsEtlOptions = new BarButtonItem();
            biToolsConfigure = new BarButtonItem();
            biHelp = new BarSubItem();
            biHelpHelp = new BarButtonItem();
            biHelpAbout = new BarButtonItem();
            biHelpRegister = new BarButtonItem();
            tbToolBar = new Bar();
            biViewZoomScale = new BarEditItem();
            repositoryItemComboBox2 = new RepositoryItemComboBox();
            tbActions = new Bar();
            biActionArrow = new BarLargeButtonItem();
            biActionComment = new BarLargeButtonItem();
            tbStatusBar = new Bar();
            biInfo = new BarStaticItem();
            barDockControl1 = new BarDockControl();
            barDockControl2 = new BarDockControl();
            barDockControl3 = new BarDockControl();
            barDockControl4 = new BarDockControl();
            persistentRepository1 = new PersistentRepository();
            biNormalMode = new BarButtonItem();
            biGanttChartMode = new BarButtonItem();
            biSchedulerMode = new BarButtonItem();
            biFileRecentFiles = new BarSubItem();
            piAddSuccessCondition = new BarButtonItem();
            piAddFailureCondition = new BarButtonItem();
            piAddCondition = new BarButtonItem();
            piEdit = new BarButtonItem();
            piRunAction = new BarButtonItem();
            piIgnoreSelection = new BarButtonItem();
            piClearIgnoreFlag = new BarButtonItem();
            piCut = new BarButtonItem();
            piCopy = new BarButtonItem();
            piPaste = new BarButtonItem();
            piDelete = new BarButtonItem();
            piSelectAll = new BarButtonItem();
            piResetToolbars = new BarButtonItem();
            popupMenu = new PopupMenu();
            bbComment = new BarLargeButtonItem();
            bbArrow = new BarLargeButtonItem();
            prMain = new PersistentRepository();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            tcEtlFlows.SuspendLayout();
            tpMainFlow.SuspendLayout();
            tpOnErrorFlow.SuspendLayout();
            tpFinallyFlow.SuspendLayout();
            ((ISupportInitialize)bmMain).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox2).BeginInit();
            ((ISupportInitialize)popupMenu).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            SuspendLayout();
            // 
            // ilToolbar
            // 
            ilToolbar.ColorDepth = ColorDepth.Depth8Bit;
            ilToolbar.ImageSize = new Size(16, 16);
            ilToolbar.ImageStream = (ImageListStreamer)resources.GetObject("ilToolbar.ImageStream");
            ilToolbar.TransparentColor = Color.Transparent;
            // 
            // ilPalette
            // 
            ilPalette.ColorDepth = ColorDepth.Depth8Bit;
            ilPalette.ImageSize = new Size(28, 28);
            ilPalette.ImageStream = (ImageListStreamer)resources.GetObject("ilPalette.ImageStream");
            ilPalette.TransparentColor = Color.Transparent;
            // 
            // tcEtlFlows
            // 
            tcEtlFlows.Alignment = TabAlignment.Bottom;
            tcEtlFlows.Controls.AddRange(new Control[] { tpMainFlow, tpOnErrorFlow, tpFinallyFlow });
            tcEtlFlows.Dock = DockStyle.Fill;
            tcEtlFlows.Location = new Point(37, 48);
            tcEtlFlows.Name = "tcEtlFlows";
            tcEtlFlows.SelectedIndex = 0;
            tcEtlFlows.ShowToolTips = true;
            tcEtlFlows.Size = new Size(623, 415);
            tcEtlFlows.TabIndex = 8;
            tcEtlFlows.TabStop = false;
            tcEtlFlows.SelectedIndexChanged += new EventHandler(tcEtlFlows_SelectedIndexChanged);
            // 
            // tpMainFlow
            // 
            tpMainFlow.Controls.AddRange(new Control[] { pnMainFlow, pnMainFlowScale });
            tpMainFlow.Location = new Point(4, 4);
            tpMainFlow.Name = "tpMainFlow";
            tpMainFlow.Size = new Size(615, 389);
            tpMainFlow.TabIndex = 0;
            tpMainFlow.Text = "Main Flow";
            tpMainFlow.ToolTipText = "Main ETL Flow";
            tpMainFlow.Tag = NxEtlFlowType.MainFlow;
            // 
            // pnMainFlow
            // 
            pnMainFlow.Dock = DockStyle.Fill;
            pnMainFlow.Location = new Point(0, 24);
            pnMainFlow.Name = "pnMainFlow";
            pnMainFlow.Size = new Size(615, 365);
            pnMainFlow.TabIndex = 1;
            // 
            // pnMainFlowScale
            // 
            pnMainFlowScale.Dock = DockStyle.Top;
            pnMainFlowScale.DockPadding.All = 20;
            pnMainFlowScale.Name = "pnMainFlowScale";
            pnMainFlowScale.Size = new Size(615, 24);
            pnMainFlowScale.TabIndex = 0;
            pnMainFlowScale.DoubleClick += new EventHandler(pnFlowScale_DoubleClick);
            // 
            // tpOnErrorFlow
            // 
            tpOnErrorFlow.Controls.AddRange(new Control[] { pnOnErrorFlow, pnErrorFlowScale });
            tpOnErrorFlow.Location = new Point(4, 4);
            tpOnErrorFlow.Name = "tpOnErrorFlow";
            tpOnErrorFlow.Size = new Size(615, 387);
            tpOnErrorFlow.TabIndex = 1;
            tpOnErrorFlow.Text = "OnError Flow";
            tpOnErrorFlow.ToolTipText = "On Error ETL Flow";
            tpOnErrorFlow.Tag = NxEtlFlowType.OnErrorFlow;
            // 
            // pnOnErrorFlow
            // 
            pnOnErrorFlow.Dock = DockStyle.Fill;
            pnOnErrorFlow.Location = new Point(0, 24);
            pnOnErrorFlow.Name = "pnOnErrorFlow";
            pnOnErrorFlow.Size = new Size(615, 363);
            pnOnErrorFlow.TabIndex = 2;
            // 
            // pnErrorFlowScale
            // 
            pnErrorFlowScale.Dock = DockStyle.Top;
            pnErrorFlowScale.Name = "pnErrorFlowScale";
            pnErrorFlowScale.Size = new Size(615, 24);
            pnErrorFlowScale.TabIndex = 1;
            pnErrorFlowScale.DoubleClick += new EventHandler(pnFlowScale_DoubleClick);
            // 
            // tpFinallyFlow
            // 
            tpFinallyFlow.Controls.AddRange(new Control[] { pnFinallyFlow, pnFinallyFlowScale });
            tpFinallyFlow.Location = new Point(4, 4);
            tpFinallyFlow.Name = "tpFinallyFlow";
            tpFinallyFlow.Size = new Size(615, 387);
            tpFinallyFlow.TabIndex = 2;
            tpFinallyFlow.Text = "Finally Flow";
            tpFinallyFlow.ToolTipText = "Finally ETL Flow";
            tpFinallyFlow.Tag = NxEtlFlowType.FinallyFlow;
            // 
            // pnFinallyFlow
            // 
            pnFinallyFlow.Dock = DockStyle.Fill;
            pnFinallyFlow.Location = new Point(0, 24);
            pnFinallyFlow.Name = "pnFinallyFlow";
            pnFinallyFlow.Size = new Size(615, 363);
            pnFinallyFlow.TabIndex = 2;
            // 
            // pnFinallyFlowScale
            // 
            pnFinallyFlowScale.Dock = DockStyle.Top;
            pnFinallyFlowScale.Name = "pnFinallyFlowScale";
            pnFinallyFlowScale.Size = new Size(615, 24);
            pnFinallyFlowScale.TabIndex = 1;
            pnFinallyFlowScale.DoubleClick += new EventHandler(pnFlowScale_DoubleClick);
            // 
            // pnEmptyPlace
            // 
            pnEmptyPlace.Dock = DockStyle.Right;
            pnEmptyPlace.Location = new Point(607, 0);
            pnEmptyPlace.Name = "pnEmptyPlace";
            pnEmptyPlace.Size = new Size(16, 16);
            pnEmptyPlace.TabIndex = 9;
            // 
            // lbZoomScale
            // 
            lbZoomScale.AutoSize = true;
            lbZoomScale.Location = new Point(585, 0);
            lbZoomScale.Name = "lbZoomScale";
            lbZoomScale.Size = new Size(63, 13);
            lbZoomScale.TabIndex = 10;
            lbZoomScale.Text = "Zoom scale";
            lbZoomScale.Visible = false;
            // 
            // ilViewIcon
            // 
            ilViewIcon.ColorDepth = ColorDepth.Depth8Bit;
            ilViewIcon.ImageSize = new Size(32, 32);
            ilViewIcon.TransparentColor = Color.Yellow;
            // 
            // bmMain
            // 
            bmMain.AllowCustomization = false;
            bmMain.AllowLinkLighting = false;
            bmMain.AllowShowToolbarsPopup = false;
            bmMain.Bars.AddRange(new Bar[] { tbMainMenu, tbToolBar, tbActions, tbStatusBar });
            bmMain.Categories.Add("MenuItems");
            bmMain.Categories.Add("File");
            bmMain.Categories.Add("Edit");
            bmMain.Categories.Add("View");
            bmMain.Categories.Add("WorkFlow");
            bmMain.Categories.Add("Tools");
            bmMain.Categories.Add("Help");
            bmMain.Categories.Add("ActionsCommand");
            bmMain.Categories.Add("popupMenu");
            bmMain.Categories.Add("StatusBarItem");
            bmMain.DockControls.Add(barDockControl1);
            bmMain.DockControls.Add(barDockControl2);
            bmMain.DockControls.Add(barDockControl3);
            bmMain.DockControls.Add(barDockControl4);
            bmMain.EditorsRepository = persistentRepository1;
            bmMain.Form = this;
            bmMain.Images = ilToolbar;
            bmMain.Items.AddRange(new BarItem[] {
                biFile, biEdit, biView, biWorkFlow, biTools, biHelp,
                biFileNew, biActionArrow, biActionComment,
                biNormalMode, biGanttChartMode, biSchedulerMode,
                biViewZoomScale, biEditUndo, biEditRedo,
                biFileOpen, biFileSave, biFileSaveAs, biFileOpenRemote, biFileSaveAsRemote,
                biFileExport, biFileImport, biFileUploadEtlFiles, biFileDownloadEtlFiles,
                biFilePageSetup, biFilePrintPreview, biFilePrint,
                biFileRecentFiles, biFileRecentFilesList, biFileExit,
                biEditCut, biEditCopy, biEditPaste, biEditDelete, biEditDeleteAll, biEditSelectAll, biEditFind,
                biEditAlignDistribute, biEditArrange,
                biEditAlignHorizontal, biEditAlignVertical, biEditDistribHorizontal, biEditDistribVertical,
                biEditArrangeHorizontal, biEditArrangeVertical,
                biViewZoomIn, biViewZoomOut, biViewZoomNormal, biViewFitToScreen, biViewOverview, biViewRefresh,
                biWorkflowEdit, biWorkflowAddSuccessCondition, biWorkflowAddFailureCondition, biWorkflowAddCondition,
                biWorkflowIgnoreSelection, biWorkflowClearIgnoreFlag, biWorkflowValidate, biWorkflowRun,
                biToolsDatabaseConnections, biToolsMSOlapConnections, biToolsMSBcpConnections,
                biToolsSqlLoaderConnections, biToolsInformaticaConnections,
                biToolsEtlLogViewer, biToolsEtlOptions, biToolsConfigure,
                biHelpAbout, biToolsResetToolbars,
                piAddSuccessCondition, piAddFailureCondition, piAddCondition, piEdit, piRunAction,
                piIgnoreSelection, piClearIgnoreFlag, piCut, piCopy, piPaste, piDelete, piSelectAll, piResetToolbars,
                biInfo, biHelpRegister, biEditCopyPicture, biHelpHelp,
                biToolsServerConnections, biToolsDecisionStreamConnections });
            bmMain.LargeImages = ilPalette;
            bmMain.MaxItemId = 102;
            bmMain.RegistryPath = "12";
            bmMain.EndCustomization += new EventHandler(bmMain_EndCustomization);
            // 
            // tbMainMenu
            // 
            tbMainMenu.BarName = "GeneratedMainMenu";
            tbMainMenu.DockCol = 0;
            tbMainMenu.DockRow = 0;
            tbMainMenu.DockStyle = BarDockStyle.Top;
            tbMainMenu.FloatSize = new Size(0, 0);
            tbMainMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biFile),
                new LinkPersistInfo(biEdit),
                new LinkPersistInfo(biView),
                new LinkPersistInfo(biWorkFlow),
                new LinkPersistInfo(biTools),
                new LinkPersistInfo(biHelp) });
            tbMainMenu.Options = (BarOptionFlags)382;
            tbMainMenu.Text = "Main Menu";
            // 
            // biFile
            // 
            biFile.Caption = "&File";
            biFile.Id = 8;
            biFile.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biFileNew),
                new LinkPersistInfo(biFileOpen),
                new LinkPersistInfo(biFileSave),
                new LinkPersistInfo(biFileSaveAs),
                new LinkPersistInfo(biFileOpenRemote, true),
                new LinkPersistInfo(biFileSaveAsRemote),
                new LinkPersistInfo(biFileExport, true),
                new LinkPersistInfo(biFileImport),
                new LinkPersistInfo(biFileUploadEtlFiles, true),
                new LinkPersistInfo(biFileDownloadEtlFiles),
                new LinkPersistInfo(biFilePageSetup, true),
                new LinkPersistInfo(biFilePrintPreview),
                new LinkPersistInfo(biFilePrint),
                new LinkPersistInfo(biFileRecentFilesList, true),
                new LinkPersistInfo(biFileExit, true) });
            biFile.Name = "biFile";
            // 
            // biFileNew
            // 
            biFileNew.Caption = "&New";
            biFileNew.CategoryIndex = 1;
            biFileNew.Description = "File New";
            biFileNew.Hint = "File New";
            biFileNew.Id = 15;
            biFileNew.ImageIndex = 0;
            biFileNew.ItemShortcut = new BarShortcut(Keys.Control | Keys.N);
            biFileNew.Name = "biFileNew";
            biFileNew.ItemClick += new ItemClickEventHandler(biFileNew_ItemClick);
            // 
            // biFileOpen
            // 
            biFileOpen.Caption = "&Open...";
            biFileOpen.CategoryIndex = 1;
            biFileOpen.Hint = "Open file";
            biFileOpen.Id = 21;
            biFileOpen.ImageIndex = 1;
            biFileOpen.ItemShortcut = new BarShortcut(Keys.Control | Keys.O);
            biFileOpen.Name = "biFileOpen";
            biFileOpen.ItemClick += new ItemClickEventHandler(biFileOpen_ItemClick);
            // 
            // biFileSave
            // 
            biFileSave.Caption = "&Save";
            biFileSave.CategoryIndex = 1;
            biFileSave.Hint = "Save file";
            biFileSave.Id = 22;
            biFileSave.ImageIndex = 2;
            biFileSave.ItemShortcut = new BarShortcut(Keys.Control | Keys.S);
            biFileSave.Name = "biFileSave";
            biFileSave.ItemClick += new ItemClickEventHandler(biFileSave_ItemClick);
            // 
            // biFileSaveAs
            // 
            biFileSaveAs.Caption = "Save &As...";
            biFileSaveAs.CategoryIndex = 1;
            biFileSaveAs.Id = 23;
            biFileSaveAs.Name = "biFileSaveAs";
            biFileSaveAs.ItemClick += new ItemClickEventHandler(biFileSaveAs_ItemClick);
            // 
            // biFileOpenRemote
            // 
            biFileOpenRemote.Caption = "Open Re&mote...";
            biFileOpenRemote.CategoryIndex = 1;
            biFileOpenRemote.Id = 98;
            biFileOpenRemote.Name = "biFileOpenRemote";
            biFileOpenRemote.ItemClick += new ItemClickEventHandler(biFileOpenRemote_ItemClick);
            // 
            // biFileSaveAsRemote
            // 
            biFileSaveAsRemote.Caption = "Sa&ve As Remote...";
            biFileSaveAsRemote.CategoryIndex = 1;
            biFileSaveAsRemote.Id = 100;
            biFileSaveAsRemote.Name = "biFileSaveAsRemote";
            biFileSaveAsRemote.ItemClick += new ItemClickEventHandler(biFileSaveAsRemote_ItemClick);
            // 
            // biFileExport
            // 
            biFileExport.Caption = "&Export...";
            biFileExport.CategoryIndex = 1;
            biFileExport.Id = 24;
            biFileExport.Name = "biFileExport";
            biFileExport.ItemClick += new ItemClickEventHandler(biFileExport_ItemClick);
            // 
            // biFileImport
            // 
            biFileImport.Caption = "&Import...";
            biFileImport.CategoryIndex = 1;
            biFileImport.Id = 25;
            biFileImport.Name = "biFileImport";
            biFileImport.ItemClick += new ItemClickEventHandler(biFileImport_ItemClick);
            // 
            // biFileUploadEtlFiles
            // 
            biFileUploadEtlFiles.Caption = "Up&load...";
            biFileUploadEtlFiles.CategoryIndex = 1;
            biFileUploadEtlFiles.Id = 97;
            biFileUploadEtlFiles.Name = "biFileUploadEtlFiles";
            biFileUploadEtlFiles.ItemClick += new ItemClickEventHandler(biFileUploadEtlFiles_ItemClick);
            // 
            // biFileDownloadEtlFiles
            // 
            biFileDownloadEtlFiles.Caption = "&Download...";
            biFileDownloadEtlFiles.CategoryIndex = 1;
            biFileDownloadEtlFiles.Id = 101;
            biFileDownloadEtlFiles.Name = "biFileDownloadEtlFiles";
            biFileDownloadEtlFiles.ItemClick += new ItemClickEventHandler(biFileDownloadEtlFiles_ItemClick);
            // 
            // biFilePageSetup
            // 
            biFilePageSetup.Caption = "Page Set&up...";
            biFilePageSetup.CategoryIndex = 1;
            biFilePageSetup.Id = 27;
            biFilePageSetup.Name = "biFilePageSetup";
            biFilePageSetup.ItemClick += new ItemClickEventHandler(biFilePageSetup_ItemClick);
            // 
            // biFilePrintPreview
            // 
            biFilePrintPreview.Caption = "Print Previe&w";
            biFilePrintPreview.CategoryIndex = 1;
            biFilePrintPreview.Id = 28;
            biFilePrintPreview.Name = "biFilePrintPreview";
            biFilePrintPreview.ItemClick += new ItemClickEventHandler(biFilePrintPreview_ItemClick);
            // 
            // biFilePrint
            // 
            biFilePrint.Caption = "&Print...";
            biFilePrint.CategoryIndex = 1;
            biFilePrint.Hint = "Print";
            biFilePrint.Id = 29;
            biFilePrint.ImageIndex = 16;
            biFilePrint.ItemShortcut = new BarShortcut(Keys.Control | Keys.P);
            biFilePrint.Name = "biFilePrint";
            biFilePrint.ItemClick += new ItemClickEventHandler(biFilePrint_ItemClick);
            // 
            // biFileRecentFilesList
            // 
            biFileRecentFilesList.Caption = "Recent &Files";
            biFileRecentFilesList.CategoryIndex = 1;
            biFileRecentFilesList.Id = 71;
            biFileRecentFilesList.Name = "biFileRecentFilesList";
            // 
            // biFileExit
            // 
            biFileExit.Caption = "E&xit";
            biFileExit.CategoryIndex = 1;
            biFileExit.Id = 31;
            biFileExit.ItemShortcut = new BarShortcut(Keys.Alt | Keys.F4);
            biFileExit.Name = "biFileExit";
            biFileExit.ItemClick += new ItemClickEventHandler(biFileExit_ItemClick);
            // 
            // biEdit
            // 
            biEdit.Caption = "&Edit";
            biEdit.Id = 9;
            biEdit.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biEditUndo),
                new LinkPersistInfo(biEditRedo),
                new LinkPersistInfo(biEditCut, true),
                new LinkPersistInfo(biEditCopy),
                new LinkPersistInfo(biEditCopyPicture),
                new LinkPersistInfo(biEditPaste),
                new LinkPersistInfo(biEditDelete, true),
                new LinkPersistInfo(biEditDeleteAll),
                new LinkPersistInfo(biEditSelectAll),
                new LinkPersistInfo(biEditFind, true),
                new LinkPersistInfo(biEditAlignDistribute, true),
                new LinkPersistInfo(biEditArrange) });
            biEdit.Name = "biEdit";
            // 
            // biEditUndo
            // 
            biEditUndo.Caption = "&Undo";
            biEditUndo.CategoryIndex = 2;
            biEditUndo.Hint = "Undo";
            biEditUndo.Id = 19;
            biEditUndo.ImageIndex = 17;
            biEditUndo.ItemShortcut = new BarShortcut(Keys.Control | Keys.Z);
            biEditUndo.Name = "biEditUndo";
            biEditUndo.ItemClick += new ItemClickEventHandler(biEditUndo_ItemClick);
            // 
            // biEditRedo
            // 
            biEditRedo.Caption = "&Redo";
            biEditRedo.CategoryIndex = 2;
            biEditRedo.Hint = "Redo";
            biEditRedo.Id = 20;
            biEditRedo.ImageIndex = 18;
            biEditRedo.ItemShortcut = new BarShortcut(Keys.Control | Keys.Y);
            biEditRedo.Name = "biEditRedo";
            biEditRedo.ItemClick += new ItemClickEventHandler(biEditRedo_ItemClick);
            // 
            // biEditCut
            // 
            biEditCut.Caption = "Cu&t";
            biEditCut.CategoryIndex = 2;
            biEditCut.Hint = "Cut";
            biEditCut.Id = 32;
            biEditCut.ImageIndex = 13;
            biEditCut.ItemShortcut = new BarShortcut(Keys.Control | Keys.X);
            biEditCut.Name = "biEditCut";
            biEditCut.ItemClick += new ItemClickEventHandler(biEditCut_ItemClick);
            // 
            // biEditCopy
            // 
            biEditCopy.Caption = "&Copy";
            biEditCopy.CategoryIndex = 2;
            biEditCopy.Hint = "Copy";
            biEditCopy.Id = 33;
            biEditCopy.ImageIndex = 14;
            biEditCopy.ItemShortcut = new BarShortcut(Keys.Control | Keys.C);
            biEditCopy.Name = "biEditCopy";
            biEditCopy.ItemClick += new ItemClickEventHandler(biEditCopy_ItemClick);
            // 
            // biEditCopyPicture
            // 
            biEditCopyPicture.Caption = "Copy Pict&ure";
            biEditCopyPicture.CategoryIndex = 2;
            biEditCopyPicture.Id = 89;
            biEditCopyPicture.Name = "biEditCopyPicture";
            biEditCopyPicture.ItemClick += new ItemClickEventHandler(biEditCopyPicture_ItemClick);
            // 
            // biEditPaste
            // 
            biEditPaste.Caption = "&Paste";
            biEditPaste.CategoryIndex = 2;
            biEditPaste.Hint = "Paste";
            biEditPaste.Id = 34;
            biEditPaste.ImageIndex = 15;
            biEditPaste.ItemShortcut = new BarShortcut(Keys.Control | Keys.V);
            biEditPaste.Name = "biEditPaste";
            biEditPaste.ItemClick += new ItemClickEventHandler(biEditPaste_ItemClick);
            // 
            // biEditDelete
            // 
            biEditDelete.Caption = "&Delete";
            biEditDelete.CategoryIndex = 2;
            biEditDelete.Id = 35;
            biEditDelete.ItemShortcut = new BarShortcut(Keys.Delete);
            biEditDelete.Name = "biEditDelete";
            biEditDelete.ItemClick += new ItemClickEventHandler(biEditDelete_ItemClick);
            // 
            // biEditDeleteAll
            // 
            biEditDeleteAll.Caption = "De&lete All";
            biEditDeleteAll.CategoryIndex = 2;
            biEditDeleteAll.Id = 36;
            biEditDeleteAll.ItemShortcut = new BarShortcut(Keys.Control | Keys.Delete);
            biEditDeleteAll.Name = "biEditDeleteAll";
            biEditDeleteAll.ItemClick += new ItemClickEventHandler(biEditDeleteAll_ItemClick);
            // 
            // biEditSelectAll
            // 
            biEditSelectAll.Caption = "Select &All";
            biEditSelectAll.CategoryIndex = 2;
            biEditSelectAll.Id = 37;
            biEditSelectAll.ItemShortcut = new BarShortcut(Keys.Control | Keys.A);
            biEditSelectAll.Name = "biEditSelectAll";
            biEditSelectAll.ItemClick += new ItemClickEventHandler(biEditSelectAll_ItemClick);
            // 
            // biEditFind
            // 
            biEditFind.Caption = "&Find...";
            biEditFind.CategoryIndex = 2;
            biEditFind.Hint = "Find";
            biEditFind.Id = 38;
            biEditFind.ImageIndex = 11;
            biEditFind.ItemShortcut = new BarShortcut(Keys.Control | Keys.F);
            biEditFind.Name = "biEditFind";
            biEditFind.ItemClick += new ItemClickEventHandler(biEditFind_ItemClick);
            // 
            // biEditAlignDistribute
            // 
            biEditAlignDistribute.Caption = "Ali&gn && Distribute";
            biEditAlignDistribute.Id = 39;
            biEditAlignDistribute.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biEditAlignHorizontal),
                new LinkPersistInfo(biEditAlignVertical),
                new LinkPersistInfo(biEditDistribHorizontal, true),
                new LinkPersistInfo(biEditDistribVertical) });
            biEditAlignDistribute.Name = "biEditAlignDistribute";
            // 
            // biEditAlignHorizontal
            // 
            biEditAlignHorizontal.Caption = "Align &Horizontally";
            biEditAlignHorizontal.CategoryIndex = 2;
            biEditAlignHorizontal.Hint = "Align Horizontally";
            biEditAlignHorizontal.Id = 41;
            biEditAlignHorizontal.ImageIndex = 20;
            biEditAlignHorizontal.Name = "biEditAlignHorizontal";
            biEditAlignHorizontal.ItemClick += new ItemClickEventHandler(biEditAlignHorizontal_ItemClick);
            // 
            // biEditAlignVertical
            // 
            biEditAlignVertical.Caption = "Align &Vertically";
            biEditAlignVertical.CategoryIndex = 2;
            biEditAlignVertical.Hint = "Align Vertically";
            biEditAlignVertical.Id = 42;
            biEditAlignVertical.ImageIndex = 19;
            biEditAlignVertical.Name = "biEditAlignVertical";
            biEditAlignVertical.ItemClick += new ItemClickEventHandler(biEditAlignVertical_ItemClick);
            // 
            // biEditDistribHorizontal
            // 
            biEditDistribHorizontal.Caption = "&Distribute Horizontally";
            biEditDistribHorizontal.CategoryIndex = 2;
            biEditDistribHorizontal.Hint = "Distribute Horizontally";
            biEditDistribHorizontal.Id = 43;
            biEditDistribHorizontal.Name = "biEditDistribHorizontal";
            biEditDistribHorizontal.ItemClick += new ItemClickEventHandler(biEditDistribHorizontal_ItemClick);
            // 
            // biEditDistribVertical
            // 
            biEditDistribVertical.Caption = "D&istribute Vertically";
            biEditDistribVertical.CategoryIndex = 2;
            biEditDistribVertical.Hint = "Distribute Vertically";
            biEditDistribVertical.Id = 44;
            biEditDistribVertical.Name = "biEditDistribVertical";
            biEditDistribVertical.ItemClick += new ItemClickEventHandler(biEditDistribVertical_ItemClick);
            // 
            // biEditArrange
            // 
            biEditArrange.Caption = "A&rrange";
            biEditArrange.Id = 40;
            biEditArrange.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biEditArrangeHorizontal),
                new LinkPersistInfo(biEditArrangeVertical) });
            biEditArrange.Name = "biEditArrange";
            // 
            // biEditArrangeHorizontal
            // 
            biEditArrangeHorizontal.Caption = "Arrange &Horizontally";
            biEditArrangeHorizontal.CategoryIndex = 2;
            biEditArrangeHorizontal.Hint = "Arrange Horizontally";
            biEditArrangeHorizontal.Id = 45;
            biEditArrangeHorizontal.Name = "biEditArrangeHorizontal";
            biEditArrangeHorizontal.ItemClick += new ItemClickEventHandler(biEditArrangeHorizontal_ItemClick);
            // 
            // biEditArrangeVertical
            // 
            biEditArrangeVertical.Caption = "Arrange &Vertically";
            biEditArrangeVertical.CategoryIndex = 2;
            biEditArrangeVertical.Hint = "Arrange Vertically";
            biEditArrangeVertical.Id = 46;
            biEditArrangeVertical.Name = "biEditArrangeVertical";
            biEditArrangeVertical.ItemClick += new ItemClickEventHandler(biEditArrangeVertical_ItemClick);
            // 
            // biView
            // 
            biView.Caption = "&View";
            biView.Id = 10;
            biView.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biViewZoomIn, true),
                new LinkPersistInfo(biViewZoomOut),
                new LinkPersistInfo(biViewZoomNormal),
                new LinkPersistInfo(biViewFitToScreen),
                new LinkPersistInfo(biViewOverview, true),
                new LinkPersistInfo(biViewRefresh, true),
                new LinkPersistInfo(biToolsResetToolbars, true) });
            biView.Name = "biView";
            // 
            // biViewZoomIn
            // 
            biViewZoomIn.Caption = "Zoom &In";
            biViewZoomIn.CategoryIndex = 3;
            biViewZoomIn.Hint = "Zoom In (Ctrl+ +)";
            biViewZoomIn.Id = 47;
            biViewZoomIn.ImageIndex = 8;
            biViewZoomIn.Name = "biViewZoomIn";
            biViewZoomIn.ItemClick += new ItemClickEventHandler(biViewZoomIn_ItemClick);
            // 
            // biViewZoomOut
            // 
            biViewZoomOut.Caption = "Zoom &Out";
            biViewZoomOut.CategoryIndex = 3;
            biViewZoomOut.Hint = "Zoom Out (Ctrl+ -)";
            biViewZoomOut.Id = 48;
            biViewZoomOut.ImageIndex = 9;
            biViewZoomOut.Name = "biViewZoomOut";
            biViewZoomOut.ItemClick += new ItemClickEventHandler(biViewZoomOut_ItemClick);
            // 
            // biViewZoomNormal
            // 
            biViewZoomNormal.Caption = "Zoom &Normal";
            biViewZoomNormal.CategoryIndex = 3;
            biViewZoomNormal.Id = 49;
            biViewZoomNormal.Name = "biViewZoomNormal";
            biViewZoomNormal.ItemClick += new ItemClickEventHandler(biViewZoomNormal_ItemClick);
            // 
            // biViewFitToScreen
            // 
            biViewFitToScreen.Caption = "&Fit to Screen";
            biViewFitToScreen.CategoryIndex = 3;
            biViewFitToScreen.Id = 50;
            biViewFitToScreen.Name = "biViewFitToScreen";
            biViewFitToScreen.ItemClick += new ItemClickEventHandler(biViewFitToScreen_ItemClick);
            // 
            // biViewOverview
            // 
            biViewOverview.Caption = "O&verview";
            biViewOverview.CategoryIndex = 3;
            biViewOverview.Id = 51;
            biViewOverview.Name = "biViewOverview";
            biViewOverview.ItemClick += new ItemClickEventHandler(biViewOverview_ItemClick);
            // 
            // biViewRefresh
            // 
            biViewRefresh.Caption = "&Refresh";
            biViewRefresh.CategoryIndex = 3;
            biViewRefresh.Hint = "Refresh";
            biViewRefresh.Id = 52;
            biViewRefresh.ImageIndex = 7;
            biViewRefresh.ItemShortcut = new BarShortcut(Keys.F5);
            biViewRefresh.Name = "biViewRefresh";
            biViewRefresh.ItemClick += new ItemClickEventHandler(biViewRefresh_ItemClick);
            // 
            // biToolsResetToolbars
            // 
            biToolsResetToolbars.Caption = "Reset &Toolbars";
            biToolsResetToolbars.CategoryIndex = 5;
            biToolsResetToolbars.Id = 70;
            biToolsResetToolbars.Name = "biToolsResetToolbars";
            biToolsResetToolbars.ItemClick += new ItemClickEventHandler(biToolsResetToolbars_ItemClick);
            // 
            // biWorkFlow
            // 
            biWorkFlow.Caption = "&WorkFlow";
            biWorkFlow.Id = 11;
            biWorkFlow.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biWorkflowEdit),
                new LinkPersistInfo(biWorkflowAddSuccessCondition, true),
                new LinkPersistInfo(biWorkflowAddFailureCondition),
                new LinkPersistInfo(biWorkflowAddCondition),
                new LinkPersistInfo(biWorkflowIgnoreSelection, true),
                new LinkPersistInfo(biWorkflowClearIgnoreFlag),
                new LinkPersistInfo(biWorkflowValidate, true),
                new LinkPersistInfo(biWorkflowRun) });
            biWorkFlow.Name = "biWorkFlow";
            // 
            // biWorkflowEdit
            // 
            biWorkflowEdit.Caption = "&Edit...";
            biWorkflowEdit.CategoryIndex = 4;
            biWorkflowEdit.Hint = "Edit";
            biWorkflowEdit.Id = 53;
            biWorkflowEdit.ImageIndex = 3;
            biWorkflowEdit.ItemShortcut = new BarShortcut(Keys.F2);
            biWorkflowEdit.Name = "biWorkflowEdit";
            biWorkflowEdit.ItemClick += new ItemClickEventHandler(biWorkflowEdit_ItemClick);
            // 
            // biWorkflowAddSuccessCondition
            // 
            biWorkflowAddSuccessCondition.Caption = "Add &Success Condition";
            biWorkflowAddSuccessCondition.CategoryIndex = 4;
            biWorkflowAddSuccessCondition.Hint = "Add Success Condition";
            biWorkflowAddSuccessCondition.Id = 54;
            biWorkflowAddSuccessCondition.ImageIndex = 4;
            biWorkflowAddSuccessCondition.ItemShortcut = new BarShortcut(Keys.F3);
            biWorkflowAddSuccessCondition.Name = "biWorkflowAddSuccessCondition";
            biWorkflowAddSuccessCondition.ItemClick += new ItemClickEventHandler(biWorkflowAddSuccessCondition_ItemClick);
            // 
            // biWorkflowAddFailureCondition
            // 
            biWorkflowAddFailureCondition.Caption = "Add &Failure Condition";
            biWorkflowAddFailureCondition.CategoryIndex = 4;
            biWorkflowAddFailureCondition.Hint = "Add Failure Condition";
            biWorkflowAddFailureCondition.Id = 55;
            biWorkflowAddFailureCondition.ImageIndex = 5;
            biWorkflowAddFailureCondition.Name = "biWorkflowAddFailureCondition";
            biWorkflowAddFailureCondition.ItemClick += new ItemClickEventHandler(biWorkflowAddFailureCondition_ItemClick);
            // 
            // biWorkflowAddCondition
            // 
            biWorkflowAddCondition.Caption = "Add &Condition";
            biWorkflowAddCondition.CategoryIndex = 4;
            biWorkflowAddCondition.Hint = "Add Condition";
            biWorkflowAddCondition.Id = 56;
            biWorkflowAddCondition.ImageIndex = 6;
            biWorkflowAddCondition.Name = "biWorkflowAddCondition";
            biWorkflowAddCondition.ItemClick += new ItemClickEventHandler(biWorkflowAddCondition_ItemClick);
            // 
            // biWorkflowIgnoreSelection
            // 
            biWorkflowIgnoreSelection.Caption = "&Ignore Selection";
            biWorkflowIgnoreSelection.CategoryIndex = 4;
            biWorkflowIgnoreSelection.Id = 57;
            biWorkflowIgnoreSelection.Name = "biWorkflowIgnoreSelection";
            biWorkflowIgnoreSelection.ItemClick += new ItemClickEventHandler(biWorkflowIgnoreSelection_ItemClick);
            // 
            // biWorkflowClearIgnoreFlag
            // 
            biWorkflowClearIgnoreFlag.Caption = "Clear I&gnore Flag";
            biWorkflowClearIgnoreFlag.CategoryIndex = 4;
            biWorkflowClearIgnoreFlag.Id = 58;
            biWorkflowClearIgnoreFlag.Name = "biWorkflowClearIgnoreFlag";
            biWorkflowClearIgnoreFlag.ItemClick += new ItemClickEventHandler(biWorkflowClearIgnoreFlag_ItemClick);
            // 
            // biWorkflowValidate
            // 
            biWorkflowValidate.Caption = "&Validate...";
            biWorkflowValidate.CategoryIndex = 4;
            biWorkflowValidate.Id = 59;
            biWorkflowValidate.ItemShortcut = new BarShortcut(Keys.F7);
            biWorkflowValidate.Name = "biWorkflowValidate";
            biWorkflowValidate.ItemClick += new ItemClickEventHandler(biWorkflowValidate_ItemClick);
            // 
            // biWorkflowRun
            // 
            biWorkflowRun.Caption = "&Run...";
            biWorkflowRun.CategoryIndex = 4;
            biWorkflowRun.Hint = "Run";
            biWorkflowRun.Id = 60;
            biWorkflowRun.ImageIndex = 10;
            biWorkflowRun.ItemShortcut = new BarShortcut(Keys.F9);
            biWorkflowRun.Name = "biWorkflowRun";
            biWorkflowRun.ItemClick += new ItemClickEventHandler(biWorkflowRun_ItemClick);
            // 
            // biTools
            // 
            biTools.Caption = "&Tools";
            biTools.Id = 12;
            biTools.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biToolsServerConnections),
                new LinkPersistInfo(biToolsDatabaseConnections),
                new LinkPersistInfo(biToolsMSOlapConnections),
                new LinkPersistInfo(biToolsMSBcpConnections),
                new LinkPersistInfo(biToolsSqlLoaderConnections),
                new LinkPersistInfo(biToolsInformaticaConnections),
                new LinkPersistInfo(biToolsDecisionStreamConnections),
                new LinkPersistInfo(biToolsEtlLogViewer, true),
                new LinkPersistInfo(biToolsEtlOptions, true),
                new LinkPersistInfo(biToolsConfigure) });
            biTools.Name = "biTools";
            // 
            // biToolsServerConnections
            // 
            biToolsServerConnections.Caption = "GS ETLRunner &Server Connections...";
            biToolsServerConnections.CategoryIndex = 5;
            biToolsServerConnections.Id = 96;
            biToolsServerConnections.Name = "biToolsServerConnections";
            biToolsServerConnections.ItemClick += new ItemClickEventHandler(biToolsServerConnections_ItemClick);
            // 
            // biToolsDatabaseConnections
            // 
            biToolsDatabaseConnections.Caption = "&Database Connections...";
            biToolsDatabaseConnections.CategoryIndex = 5;
            biToolsDatabaseConnections.Id = 61;
            biToolsDatabaseConnections.Name = "biToolsDatabaseConnections";
            biToolsDatabaseConnections.ItemClick += new ItemClickEventHandler(biToolsDatabaseConnections_ItemClick);
            // 
            // biToolsMSOlapConnections
            // 
            biToolsMSOlapConnections.Caption = "&MS OLAP Connections...";
            biToolsMSOlapConnections.CategoryIndex = 5;
            biToolsMSOlapConnections.Id = 62;
            biToolsMSOlapConnections.Name = "biToolsMSOlapConnections";
            biToolsMSOlapConnections.ItemClick += new ItemClickEventHandler(biToolsMSOlapConnections_ItemClick);
            // 
            // biToolsMSBcpConnections
            // 
            biToolsMSBcpConnections.Caption = "MS &BCP Connections...";
            biToolsMSBcpConnections.CategoryIndex = 5;
            biToolsMSBcpConnections.Id = 63;
            biToolsMSBcpConnections.Name = "biToolsMSBcpConnections";
            biToolsMSBcpConnections.ItemClick += new ItemClickEventHandler(biToolsMSBcpConnections_ItemClick);
            // 
            // biToolsSqlLoaderConnections
            // 
            biToolsSqlLoaderConnections.Caption = "&SQL*Loader Connections...";
            biToolsSqlLoaderConnections.CategoryIndex = 5;
            biToolsSqlLoaderConnections.Id = 64;
            biToolsSqlLoaderConnections.Name = "biToolsSqlLoaderConnections";
            biToolsSqlLoaderConnections.ItemClick += new ItemClickEventHandler(biToolsSqlLoaderConnections_ItemClick);
            // 
            // biToolsInformaticaConnections
            // 
            biToolsInformaticaConnections.Caption = "&Informatica Connections...";
            biToolsInformaticaConnections.CategoryIndex = 5;
            biToolsInformaticaConnections.Id = 65;
            biToolsInformaticaConnections.Name = "biToolsInformaticaConnections";
            biToolsInformaticaConnections.ItemClick += new ItemClickEventHandler(biToolsInformaticaConnections_ItemClick);
            // 
            // biToolsDecisionStreamConnections
            // 
            biToolsDecisionStreamConnections.Caption = "Co&gnos DecisionStream Connections...";
            biToolsDecisionStreamConnections.CategoryIndex = 5;
            biToolsDecisionStreamConnections.Id = 99;
            biToolsDecisionStreamConnections.Name = "biToolsDecisionStreamConnections";
            biToolsDecisionStreamConnections.ItemClick += new ItemClickEventHandler(biToolsDecisionStreamConnections_ItemClick);
            // 
            // biToolsEtlLogViewer
            // 
            biToolsEtlLogViewer.Caption = "GS ETL&LogViewer";
            biToolsEtlLogViewer.CategoryIndex = 5;
            biToolsEtlLogViewer.Hint = "Launch GS ETLLogViewer";
            biToolsEtlLogViewer.Id = 66;
            biToolsEtlLogViewer.ImageIndex = 12;
            biToolsEtlLogViewer.Name = "biToolsEtlLogViewer";
            biToolsEtlLogViewer.ItemClick += new ItemClickEventHandler(biToolsEtlLogViewer_ItemClick);
            // 
            // biToolsEtlOptions
            // 
            biToolsEtlOptions.Caption = "ETL &Options...";
            biToolsEtlOptions.CategoryIndex = 5;
            biToolsEtlOptions.Id = 67;
            biToolsEtlOptions.Name = "biToolsEtlOptions";
            biToolsEtlOptions.ItemClick += new ItemClickEventHandler(biToolsEtlOptions_ItemClick);
            // 
            // biToolsConfigure
            // 
            biToolsConfigure.Caption = "&Configure...";
            biToolsConfigure.CategoryIndex = 5;
            biToolsConfigure.Id = 68;
            biToolsConfigure.Name = "biToolsConfigure";
            biToolsConfigure.ItemClick += new ItemClickEventHandler(biToolsConfigure_ItemClick);
            // 
            // biHelp
            // 
            biHelp.Caption = "&Help";
            biHelp.Id = 13;
            biHelp.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biHelpHelp),
                new LinkPersistInfo(biHelpAbout),
                new LinkPersistInfo(biHelpRegister) });
            biHelp.Name = "biHelp";
            // 
            // biHelpHelp
            // 
            biHelpHelp.Caption = "GS ETLFlowDesigner &Help";
            biHelpHelp.CategoryIndex = 6;
            biHelpHelp.Id = 90;
            biHelpHelp.ItemShortcut = new BarShortcut(Keys.F1);
            biHelpHelp.Name = "biHelpHelp";
            biHelpHelp.ItemClick += new ItemClickEventHandler(biHelpHelp_ItemClick);
            // 
            // biHelpAbout
            // 
            biHelpAbout.Caption = "&About GS ETLFlowDesigner...";
            biHelpAbout.CategoryIndex = 6;
            biHelpAbout.Id = 69;
            biHelpAbout.ItemShortcut = new BarShortcut(Keys.Alt | Keys.F1);
            biHelpAbout.Name = "biHelpAbout";
            biHelpAbout.ItemClick += new ItemClickEventHandler(biHelpAbout_ItemClick);
            // 
            // biHelpRegister
            // 
            biHelpRegister.Caption = "&Register...";
            biHelpRegister.CategoryIndex = 6;
            biHelpRegister.Id = 87;
            biHelpRegister.Name = "biHelpRegister";
            biHelpRegister.ItemClick += new ItemClickEventHandler(biHelpRegister_ItemClick);
            // 
            // tbToolBar
            // 
            tbToolBar.BarName = "ToolBar";
            tbToolBar.DockCol = 0;
            tbToolBar.DockRow = 1;
            tbToolBar.DockStyle = BarDockStyle.Top;
            tbToolBar.FloatSize = new Size(0, 0);
            tbToolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biFileNew),
                new LinkPersistInfo(biFileOpen),
                new LinkPersistInfo(biFileSave),
                new LinkPersistInfo(biFilePrint),
                new LinkPersistInfo(biEditUndo, true),
                new LinkPersistInfo(biEditRedo),
                new LinkPersistInfo(biEditCut, true),
                new LinkPersistInfo(biEditCopy),
                new LinkPersistInfo(biEditPaste),
                new LinkPersistInfo(biEditFind),
                new LinkPersistInfo(biViewZoomScale, true, "Zoom Scale", -1, 63, true, true),
                new LinkPersistInfo(biViewZoomIn),
                new LinkPersistInfo(biViewZoomOut),
                new LinkPersistInfo(biViewRefresh),
                new LinkPersistInfo(biEditAlignHorizontal, true),
                new LinkPersistInfo(biEditAlignVertical),
                new LinkPersistInfo(biWorkflowEdit, true),
                new LinkPersistInfo(biWorkflowAddSuccessCondition),
                new LinkPersistInfo(biWorkflowAddFailureCondition),
                new LinkPersistInfo(biWorkflowAddCondition),
                new LinkPersistInfo(biWorkflowRun, true),
                new LinkPersistInfo(biToolsEtlLogViewer) });
            tbToolBar.Options = (BarOptionFlags)376;
            tbToolBar.Text = "ToolBar";
            // 
            // biViewZoomScale
            // 
            biViewZoomScale.Caption = "Zoom Scale";
            biViewZoomScale.CategoryIndex = 3;
            biViewZoomScale.Edit = repositoryItemComboBox2;
            biViewZoomScale.EditValue = "100%";
            biViewZoomScale.Hint = "Zoom Scale";
            biViewZoomScale.Id = 18;
            biViewZoomScale.Name = "biViewZoomScale";
            biViewZoomScale.VisibleWhenVertical = true;
            biViewZoomScale.EditValueChanged += new EventHandler(biViewZoomScale_EditValueChanged);
            // 
            // repositoryItemComboBox2
            // 
            repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            repositoryItemComboBox2.Properties.AllowFocused = false;
            repositoryItemComboBox2.Properties.AutoComplete = false;
            repositoryItemComboBox2.Properties.BorderStyle = BorderStyles.HotFlat;
            repositoryItemComboBox2.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            repositoryItemComboBox2.Properties.ButtonsBorderStyle = BorderStyles.HotFlat;
            repositoryItemComboBox2.Properties.CycleOnDblClick = false;
            repositoryItemComboBox2.Properties.DropDownRows = 13;
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("200%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("150%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("100%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("90%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("80%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("70%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("60%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("50%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("40%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("30%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("20%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("10%"));
            repositoryItemComboBox2.Properties.Items.Add(new ComboBoxItem("Fit"));
            repositoryItemComboBox2.Properties.UseCtrlScroll = true;
            // 
            // tbActions
            // 
            tbActions.BarName = "Actions";
            tbActions.DockCol = 0;
            tbActions.DockRow = 0;
            tbActions.DockStyle = BarDockStyle.Left;
            tbActions.FloatLocation = new Point(907, 210);
            tbActions.FloatSize = new Size(46, 77);
            tbActions.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biActionArrow),
                new LinkPersistInfo(biActionComment) });
            tbActions.Options = (BarOptionFlags)376;
            tbActions.Text = "Actions";
            // 
            // biActionArrow
            // 
            biActionArrow.ButtonStyle = BarButtonStyle.Check;
            biActionArrow.Caption = "Arrow";
            biActionArrow.CategoryIndex = 7;
            biActionArrow.Down = true;
            biActionArrow.GroupIndex = 1;
            biActionArrow.Hint = "Set Normal Mode";
            biActionArrow.Id = 16;
            biActionArrow.LargeImageIndex = 1;
            biActionArrow.Name = "biActionArrow";
            biActionArrow.ShowCaptionOnBar = false;
            biActionArrow.ItemClick += new ItemClickEventHandler(bbActionItemClick);
            // 
            // biActionComment
            // 
            biActionComment.ButtonStyle = BarButtonStyle.Check;
            biActionComment.Caption = "Comment";
            biActionComment.CategoryIndex = 7;
            biActionComment.GroupIndex = 1;
            biActionComment.Hint = "Comment";
            biActionComment.Id = 17;
            biActionComment.LargeImageIndex = 2;
            biActionComment.Name = "biActionComment";
            biActionComment.ShowCaptionOnBar = false;
            biActionComment.ItemClick += new ItemClickEventHandler(bbActionItemClick);
            biActionComment.ItemPress += new ItemClickEventHandler(biActionItemPress);
            // 
            // tbStatusBar
            // 
            tbStatusBar.BarName = "Status Bar";
            tbStatusBar.CanDockStyle = BarCanDockStyle.Bottom;
            tbStatusBar.DockCol = 0;
            tbStatusBar.DockRow = 0;
            tbStatusBar.DockStyle = BarDockStyle.Bottom;
            tbStatusBar.FloatSize = new Size(0, 0);
            tbStatusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biInfo) });
            tbStatusBar.Options = (BarOptionFlags)1584;
            tbStatusBar.Text = "Status Bar";
            // 
            // biInfo
            // 
            biInfo.AutoSize = BarStaticItemSize.Spring;
            biInfo.Caption = STATE_READY;
            biInfo.CategoryIndex = 9;
            biInfo.Id = 86;
            biInfo.Name = "biInfo";
            biInfo.TextAlignment = StringAlignment.Near;
            biInfo.Width = 32;
            // 
            // biNormalMode
            // 
            biNormalMode.ButtonStyle = BarButtonStyle.Check;
            biNormalMode.Caption = "Normal";
            biNormalMode.CategoryIndex = 3;
            biNormalMode.Down = true;
            biNormalMode.GroupIndex = 10;
            biNormalMode.Id = 92;
            biNormalMode.ImageIndex = 21;
            biNormalMode.Name = "biNormalMode";
            biNormalMode.ItemClick += new ItemClickEventHandler(biNormalMode_ItemClick);
            // 
            // biGanttChartMode
            // 
            biGanttChartMode.ButtonStyle = BarButtonStyle.Check;
            biGanttChartMode.Caption = "Gantt Chart";
            biGanttChartMode.CategoryIndex = 3;
            biGanttChartMode.GroupIndex = 10;
            biGanttChartMode.Id = 93;
            biGanttChartMode.ImageIndex = 22;
            biGanttChartMode.Name = "biGanttChartMode";
            biGanttChartMode.ItemClick += new ItemClickEventHandler(biGanttChartMode_ItemClick);
            // 
            // biSchedulerMode
            // 
            biSchedulerMode.ButtonStyle = BarButtonStyle.Check;
            biSchedulerMode.Caption = "Scheduler";
            biSchedulerMode.CategoryIndex = 3;
            biSchedulerMode.GroupIndex = 10;
            biSchedulerMode.Id = 94;
            biSchedulerMode.ImageIndex = 23;
            biSchedulerMode.Name = "biSchedulerMode";
            biSchedulerMode.ItemClick += new ItemClickEventHandler(biSchedulerMode_ItemClick);
            // 
            // biFileRecentFiles
            // 
            biFileRecentFiles.Caption = "Recent &Files";
            biFileRecentFiles.CategoryIndex = 1;
            biFileRecentFiles.Id = 30;
            biFileRecentFiles.Name = "biFileRecentFiles";
            // 
            // piAddSuccessCondition
            // 
            piAddSuccessCondition.Caption = "Add &Success Condition";
            piAddSuccessCondition.CategoryIndex = 8;
            piAddSuccessCondition.Id = 72;
            piAddSuccessCondition.ImageIndex = 4;
            piAddSuccessCondition.Name = "piAddSuccessCondition";
            piAddSuccessCondition.ItemClick += new ItemClickEventHandler(piAddSuccessCondition_ItemClick);
            // 
            // piAddFailureCondition
            // 
            piAddFailureCondition.Caption = "Add &Failure Condition";
            piAddFailureCondition.CategoryIndex = 8;
            piAddFailureCondition.Id = 73;
            piAddFailureCondition.ImageIndex = 5;
            piAddFailureCondition.Name = "piAddFailureCondition";
            piAddFailureCondition.ItemClick += new ItemClickEventHandler(piAddFailureCondition_ItemClick);
            // 
            // piAddCondition
            // 
            piAddCondition.Caption = "Add C&ondition";
            piAddCondition.CategoryIndex = 8;
            piAddCondition.Id = 74;
            piAddCondition.ImageIndex = 6;
            piAddCondition.Name = "piAddCondition";
            piAddCondition.ItemClick += new ItemClickEventHandler(piAddCondition_ItemClick);
            // 
            // piEdit
            // 
            piEdit.Caption = "&Edit...";
            piEdit.CategoryIndex = 8;
            piEdit.Id = 75;
            piEdit.ImageIndex = 3;
            piEdit.Name = "piEdit";
            piEdit.ItemClick += new ItemClickEventHandler(piEdit_ItemClick);
            // 
            // piRunAction
            // 
            piRunAction.Caption = "&Run Action...";
            piRunAction.CategoryIndex = 8;
            piRunAction.Id = 76;
            piRunAction.Name = "piRunAction";
            piRunAction.ItemClick += new ItemClickEventHandler(piRunAction_ItemClick);
            // 
            // piIgnoreSelection
            // 
            piIgnoreSelection.Caption = "&Ignore Selection";
            piIgnoreSelection.CategoryIndex = 8;
            piIgnoreSelection.Id = 77;
            piIgnoreSelection.Name = "piIgnoreSelection";
            piIgnoreSelection.ItemClick += new ItemClickEventHandler(piIgnoreSelection_ItemClick);
            // 
            // piClearIgnoreFlag
            // 
            piClearIgnoreFlag.Caption = "C&lear Ignore Flag";
            piClearIgnoreFlag.CategoryIndex = 8;
            piClearIgnoreFlag.Id = 78;
            piClearIgnoreFlag.Name = "piClearIgnoreFlag";
            piClearIgnoreFlag.ItemClick += new ItemClickEventHandler(piClearIgnoreFlag_ItemClick);
            // 
            // piCut
            // 
            piCut.Caption = "Cu&t";
            piCut.CategoryIndex = 8;
            piCut.Id = 79;
            piCut.ImageIndex = 13;
            piCut.Name = "piCut";
            piCut.ItemClick += new ItemClickEventHandler(piCut_ItemClick);
            // 
            // piCopy
            // 
            piCopy.Caption = "&Copy";
            piCopy.CategoryIndex = 8;
            piCopy.Id = 80;
            piCopy.ImageIndex = 14;
            piCopy.Name = "piCopy";
            piCopy.ItemClick += new ItemClickEventHandler(piCopy_ItemClick);
            // 
            // piPaste
            // 
            piPaste.Caption = "&Paste";
            piPaste.CategoryIndex = 8;
            piPaste.Id = 81;
            piPaste.ImageIndex = 15;
            piPaste.Name = "piPaste";
            piPaste.ItemClick += new ItemClickEventHandler(piPaste_ItemClick);
            // 
            // piDelete
            // 
            piDelete.Caption = "&Delete";
            piDelete.CategoryIndex = 8;
            piDelete.Id = 82;
            piDelete.Name = "piDelete";
            piDelete.ItemClick += new ItemClickEventHandler(piDelete_ItemClick);
            // 
            // piSelectAll
            // 
            piSelectAll.Caption = "Select &All";
            piSelectAll.CategoryIndex = 8;
            piSelectAll.Id = 83;
            piSelectAll.Name = "piSelectAll";
            piSelectAll.ItemClick += new ItemClickEventHandler(piSelectAll_ItemClick);
            // 
            // piResetToolbars
            // 
            piResetToolbars.Caption = "Reset &Toolbars";
            piResetToolbars.CategoryIndex = 8;
            piResetToolbars.Id = 84;
            piResetToolbars.Name = "piResetToolbars";
            piResetToolbars.ItemClick += new ItemClickEventHandler(piResetToolbars_ItemClick);
            // 
            // popupMenu
            // 
            popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(piAddSuccessCondition, true),
                new LinkPersistInfo(piAddFailureCondition),
                new LinkPersistInfo(piAddCondition),
                new LinkPersistInfo(piEdit),
                new LinkPersistInfo(piRunAction),
                new LinkPersistInfo(piIgnoreSelection),
                new LinkPersistInfo(piClearIgnoreFlag),
                new LinkPersistInfo(piCut),
                new LinkPersistInfo(piCopy),
                new LinkPersistInfo(piPaste),
                new LinkPersistInfo(piDelete),
                new LinkPersistInfo(piSelectAll),
                new LinkPersistInfo(piResetToolbars) });
            popupMenu.Manager = bmMain;
            popupMenu.Name = "popupMenu";
            popupMenu.Popup += new EventHandler(popupMenu_Popup);
            // 
            // bbComment
            // 
            bbComment.Caption = "Comment";
            bbComment.Id = 1;
            bbComment.ImageIndex = 2;
            bbComment.Name = "bbComment";
            // 
            // bbArrow
            // 
            bbArrow.Caption = "Arrow";
            bbArrow.Id = 0;
            bbArrow.ImageIndex = 1;
            bbArrow.Name = "bbArrow";
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            repositoryItemTextEdit1.Properties.AllowFocused = false;
            repositoryItemTextEdit1.Properties.BorderStyle = BorderStyles.HotFlat;
            // 
            // CxMainForm
            // 
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(660, 482);
            Controls.AddRange(new Control[] { lbZoomScale, tcEtlFlows, barDockControl3, barDockControl4, barDockControl2, barDockControl1 });
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "CxMainForm";
            Text = APP_NAME;
            KeyDown += new KeyEventHandler(CxMainForm_KeyDown);
            Closing += new CancelEventHandler(CxMainForm_Closing);
            KeyPress += new KeyPressEventHandler(CxMainForm_KeyPress);
            Load += new EventHandler(CxMainForm_Load);
            tcEtlFlows.ResumeLayout(false);
            tpMainFlow.ResumeLayout(false);
            tpOnErrorFlow.ResumeLayout(false);
            tpFinallyFlow.ResumeLayout(false);
            ((ISupportInitialize)bmMain).EndInit();
            ((ISupportInitialize)repositoryItemComboBox2).EndInit();
            ((ISupportInitialize)popupMenu).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ResumeLayout(false);
        }

		/// <summary>
		/// Entry point. The thread exception handler is installed first, so later UI-thread
		/// failures reach its dialog. Global options are loaded next because they decide whether
		/// the splash is shown. Arguments are parsed before the form is built because the Load
		/// handler reads m_Args and m_BypassRegistration. A failure in the constructor is shown in
		/// the exception dialog.
		/// </summary>
		[STAThread]
		static void Main(String[] args)
		{
            CxExceptionHandler exceptionHandler = new CxExceptionHandler();
            Application.ThreadException += new ThreadExceptionEventHandler(exceptionHandler.OnThreadException);
            CxGlobalOptionsDefinition.Init();
            Image image = null;
            if (CxGlobalOptionsDefinition.GlobalOptions.ShowSplash)
            {
                // The splash bitmap is read from an embedded resource of this assembly, under the
                // given namespace prefix.
                image = CxUtils.LoadImageFromResource("splash.bmp", Assembly.GetExecutingAssembly(), "DalvoTra.EtlFlowDesigner");
                CxSplashForm.ShowSplash(image);
            }
            ExtractArguments(args);

            CxMainForm cxMainForm = null;
            try
            {
                cxMainForm = new CxMainForm();
            }
            catch (Exception ex)
            {
                CxExceptionHandler.ShowThreadExceptionDialog(ex);
            }

            try
            {
                // Show raises the Load event before returning, so registration, palette building
                // and opening the start-up file all happen inside this call. The splash is
                // destroyed only after all of that.
                cxMainForm.Show();
                CxUtils.MainForm = cxMainForm;
                CxSplashForm.Destroy();
                // Quit in the registration dialog has disposed the form during Show; Mono's Run would not return.
                if (!cxMainForm.IsDisposed)
                    Application.Run(cxMainForm);
            }
            catch (ObjectDisposedException)
            {
            }
		}
		
		/// <summary>
		/// Creates one view per flow and hands each to SetEtlViewProps with its tab page, scale
		/// strip and host panel. Layout of the form is suspended while all three are set up.
		/// </summary>
		protected void InitGoDiagram()
		{
            evMainFlow = new CxEtlView();
            evOnErrorFlow = new CxEtlView();
            evFinallyFlow = new CxEtlView();

            SuspendLayout();
            SetEtlViewProps(evMainFlow, "evMainFlow", tpMainFlow, pnMainFlowScale, pnMainFlow);
            SetEtlViewProps(evOnErrorFlow, "evOnErrorFlow", tpOnErrorFlow, pnErrorFlowScale, pnOnErrorFlow);
            SetEtlViewProps(evFinallyFlow, "evFinallyFlow", tpFinallyFlow, pnFinallyFlowScale, pnFinallyFlow);
            ResumeLayout(false);
		}
		
        /// <summary>
        /// Puts the view into its host panel, links it to its scale strip and gives it its own
        /// print document, so page setup applies per view. Every view is subscribed to the same
        /// form handlers. Those handlers must therefore work through CurrentView or the sender
        /// rather than assume one particular view. The size and location set here are overridden by
        /// Dock Fill once layout resumes.
        /// </summary>
        protected void SetEtlViewProps(CxEtlView etlView, string name, TabPage tabPage, Panel scalePanel, Panel ownerPanel)
        {
            ownerPanel.SuspendLayout();
            ownerPanel.Controls.AddRange(new Control[] { etlView });
            etlView.ScalePanel = scalePanel;
            // The time scale is taken from the options of the definition loaded at construction.
            // SetTimeScaleToView copies it again after New, Open and edits to the options.
            etlView.TimeScaleUnit = CxEtl.Etl.Options.TimingOptions.TimeScaleUnitEn;
            etlView.TimeScaleStep = CxEtl.Etl.Options.TimingOptions.TimeScaleStepInt;
            etlView.BackColor = Color.White;
            etlView.Size = new Size(tabPage.ClientSize.Width, tabPage.Height - scalePanel.Height);
            etlView.Location = new Point(0, scalePanel.ClientSize.Height);
            etlView.Dock = DockStyle.Fill;
            etlView.Name = name;
            etlView.TabIndex = 0;
            etlView.Text = "ETL View";
            etlView.ImageList = ilViewIcon;
            etlView.EtlPrintDocument = new System.Drawing.Printing.PrintDocument();

            etlView.BackgroundSingleClicked += new GoInputEventHandler(evFlowBackgroundSingleClicked);
            etlView.BackgroundDoubleClicked += new GoInputEventHandler(evFlowBackgroundDoubleClicked);
            etlView.ObjectDoubleClicked += new GoObjectEventHandler(evFlowObjectDoubleClicked);
            etlView.Enter += new EventHandler(etlView_Enter);
            etlView.SelectionMoved += new EventHandler(etlViewSelectionMoved);
            etlView.ObjectResized += new GoSelectionEventHandler(etlViewObjectResized);
            etlView.ObjectGotSelection += new GoSelectionEventHandler(etlViewObjectGotSelection);
            etlView.ObjectLostSelection += new GoSelectionEventHandler(etlViewObjectLostSelection);
            etlView.SelectionCopied += new EventHandler(etlViewSelectionCopied);
            etlView.MouseDown += new MouseEventHandler(etlViewMouseDown);
            etlView.MouseUp += new MouseEventHandler(etlViewMouseUp);
            etlView.MouseMove += new MouseEventHandler(etlViewMouseMove);
            etlView.ObjectContextClicked += new GoObjectEventHandler(etlViewObjectContextClicked);
            etlView.CursorChanged += new EventHandler(etlViewCursorChanged);
            etlView.DragDrop += new DragEventHandler(etlViewDragDrop);
            etlView.DragOver += new DragEventHandler(etlViewDragOver);
            etlView.DragLeave += new EventHandler(etlViewDragLeave);
            // Keeps the zoom combo in step when the view's scale changes from inside the view
            // rather than through the form's own zoom commands.
            etlView.DocScaleChanged += OnDocScaleChanged;

            // The unfocused selection colour is set to the primary selection colour, so a
            // selection looks the same whether or not the view has focus.
            etlView.NoFocusSelectionColor = etlView.PrimarySelectionColor;
            ownerPanel.ResumeLayout(true);
        }
		#endregion

        #region Global methods: Application start and end
		/// <summary>
		/// Registration is checked first because it also sets the action limit. The palette is
		/// built inside try blocks so that a failure in LoadActions or in restoring toolbar
		/// positions still lets the rest of the setup run in the finally blocks. The exception then
		/// propagates.
		/// </summary>
		private void CxMainForm_Load(object sender, System.EventArgs e)
		{
            DoValidate();
            try
            {
                LoadActions();
            }
            finally
            {
                try
                {
                    CxUtils.LoadToolBarsPosition(bmMain, GetAppRootPathInRegistry() + "\\bmMain");
                }
                finally
                {
                    SetBarItemHandlers();
                    SetControlsForEtl();
                    SetNormalMode();
                    // m_RecentFiles must exist before OpenStartUpFile, because Open registers the
                    // opened file with it.
                    m_RecentFiles = new CxRecentFilesDevExpress(biFileRecentFilesList, RecentFileSelectedHandler);
                    OpenStartUpFile();
                    SetAppTitle();
                    RestoreFormPosition();
                    // The working directory is changed only after the start-up file is opened, so
                    // a relative path on the command line is resolved against the directory the
                    // program was started in.
                    Environment.CurrentDirectory = CxUtils.GetDocumentsFolder();
                }
            }
		}

        /// <summary>
        /// For every configured action type that is not invisible, this adds a check button to the
        /// palette bar and appends the type's icon to ilPalette. For every type, visible or not, it
        /// merges the type's view images into ilViewIcon and records the offset of those images on
        /// the type.
        /// </summary>
        protected void LoadActions()
        {
            Hashtable viewIconShifts = new Hashtable();
            // Only the first added action button starts a group, which separates the action
            // buttons from Arrow and Comment.
            bool makeBeginGroup = true;

            int currentViewIcon = ilViewIcon.Images.Count;
            Bar bar = GetPaletteBar();
            bar.BeginUpdate();
            foreach (CxActionType actionType in CxActionConfig.ActionConfig.ActionTypeList)
            {
                if (!actionType.Invisible)
                {
                    string title = actionType.Descr;
                    Image image = actionType.Icon;
                    ilPalette.Images.Add(image);
                    // The icon was just appended, so its index is the last one in the list.
                    int imagePos = ilPalette.Images.Count - 1;

                    BarLargeButtonItem button = new BarLargeButtonItem();
                    bmMain.Items.Add(button);
                    bar.AddItem(button);
                    if (makeBeginGroup)
                    {
                        button.Links[0].BeginGroup = true;
                        makeBeginGroup = false;
                    }
                    button.CategoryIndex = GetActionCategoryIndex();
                    button.Caption = title;
                    button.Hint = title;
                    button.Tag = actionType;

                    // Same check group as Arrow and Comment, so pressing any palette button
                    // releases the others.
                    button.GroupIndex = 1;
                    button.LargeImageIndex = imagePos;
                    button.ShowCaptionOnBar = false;
                    button.ButtonStyle = BarButtonStyle.Check;
                    button.ItemClick += new ItemClickEventHandler(bbActionItemClick);
                    button.ItemPress += new ItemClickEventHandler(biActionItemPress);
                }

                // Image lists shared by several types are merged only once; the Hashtable, keyed
                // by the ImageList instance, remembers their start offset. Image i of a list goes
                // to offset+2i and its ignored variant to offset+2i+1. Example: with ilViewIcon
                // empty, type A's three-image list fills indices 0 to 5 with shift 0. Type B's new
                // two-image list gets shift 6. Type C, which shares A's list, gets shift 0 again.
                // The ignored list must hold at least as many images as the normal one.
                ImageList imageList = actionType.ViewImageList;
                ImageList ignoredImageList = actionType.ViewIgnoreImageList;
                if (!viewIconShifts.ContainsKey(imageList))
                {
                    currentViewIcon = ilViewIcon.Images.Count;
                    for (int i = 0; i < imageList.Images.Count; i++)
                    {
                        ilViewIcon.Images.Add(imageList.Images[i]);
                        ilViewIcon.Images.Add(ignoredImageList.Images[i]);
                    }
                    viewIconShifts[imageList] = currentViewIcon;
                }
                actionType.ViewIconShift = (int)viewIconShifts[imageList];
            }
            bar.EndUpdate();
        }
       
        /// <summary>
        /// Runs only when exactly one non-switch argument remains. An existing file is opened. Any
        /// other path is recorded through SetFileName as the name of the new, empty definition.
        /// </summary>
        protected void OpenStartUpFile()
        {
            if (m_Args.Length != 1)
                return;
            string pathFile = m_Args[0];
            if (File.Exists(pathFile))
                Open(pathFile);
            else
                CxEtl.Etl.SetFileName(pathFile);
        }
        #endregion

        #region Global methods: palette update
        /// <summary>
        /// Makes the given button the only pressed large button on the palette. The walk is over
        /// links, so it also re-marks the link that follows the Comment button as a group start.
        /// This matters after biActionItemPress replaces a link, because the new link does not
        /// carry that flag.
        /// </summary>
        protected void UpdatePalette(BarLargeButtonItem currentButton)
        {
            bool makeBeginGroup = false;
            Bar bar = GetPaletteBar();
            bar.BeginUpdate();
            currentButton.Down = true;
            foreach (BarItemLink itemLink in bar.ItemLinks)
                if (itemLink.Item is BarLargeButtonItem)
                {
                    BarLargeButtonItem button = (BarLargeButtonItem)itemLink.Item;
                    button.Down = (button == currentButton);
                    if (makeBeginGroup)
                    {
                        itemLink.BeginGroup = true;
                        makeBeginGroup = false;
                    }
                    if (button == biActionComment)
                        makeBeginGroup = true;
                }
            bar.EndUpdate();
        }
		
        /// <summary>
        /// The status bar is rewritten here only when the mode changes. Callers that switch between
        /// two action types within ActionDrawing update the status text themselves afterwards.
        /// </summary>
        protected void SetMode(NxMode mode, CxActionType actionType)
        {
            bool needToChangeStatusMessage = (m_Mode != mode);
            m_Mode = mode;
            m_CurrentActionType = actionType;
            SetCursor(m_Mode == NxMode.Normal ? Cursors.Arrow : Cursors.Cross);
            if (needToChangeStatusMessage)
                SetStatusBarInfo();
            Refresh();
        }
        
        /// <summary>
        /// All three views get the cursor because the user can switch tabs while a drawing mode
        /// stays active.
        /// </summary>
        protected void SetCursor(Cursor cursor)
        {
            evMainFlow.Cursor = cursor;
            evOnErrorFlow.Cursor = cursor;
            evFinallyFlow.Cursor = cursor;
        }

        /// <summary>
        /// The new action is placed at the pointer's current position, converted to document
        /// coordinates. It is added only if its definition dialog is accepted. On cancel nothing is
        /// added and ActionDrawing mode stays on, so the next click tries again.
        /// </summary>
        protected void CreateNewAction(Control control)
        {
            CxAction newAction = new CxAction(CxEtl.Etl, m_CurrentActionType, GetMouseUpPosInEtlView());
            if (newAction.ActionDefinition.Edit())
            {
                CxEtl.Etl.AddAction(newAction);
                RedrawCurrentFlow();
            	control.Refresh();
                // The new node is selected on its own, which also makes the status bar describe
                // it.
                SelectSingleObjectInView(CurrentView, newAction.ActionWidget.EtlNode);
                SetNormalMode();
            }
        }
        #endregion

        #region Global methods: events handling
        private void pnMain_Paint(object sender, PaintEventArgs e)
        { }

        private void tbMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            HandleToolBarButtonClick(sender, e);
        }

        /// <summary>
        /// Switches the current flow of CxEtl.Etl to the flow type stored in the tab's Tag, then
        /// draws it. CurrentView reads SelectedTab, so it already returns the newly shown view.
        /// Each view keeps its own zoom, so the combo is refreshed to show that view's scale.
        /// </summary>
        private void tcEtlFlows_SelectedIndexChanged(object sender, EventArgs e)
        {
            CxEtl.Etl.SetCurrentEtlFlow((NxEtlFlowType)tcEtlFlows.SelectedTab.Tag);
            CxEtl.Etl.Draw(CurrentView);
            UpdateZoom();
            SetStatusBarInfo();
        }

        private void pnMain_DoubleClick(object sender, System.EventArgs e)
        {
            Edit((Control)sender);
        }

        /// <summary>
        /// With exactly one selected node, condition or comment, that element's editor opens and an
        /// accepted edit redraws the flow. In every other case the editor of the whole ETL
        /// definition opens: no selection, several selected objects, or a single object of another
        /// type.
        /// </summary>
        protected void Edit(Control control)
        {
            CxAbstractEtlFlowElement etlFlowElement = null;
            if (CurrentView.Selection.Count == 1)
            {
                GoObject obj = CurrentView.Selection.Primary;
                if (obj is CxEtlNode)
                    etlFlowElement = ((CxEtlNode)obj).Widget.Action;
                else if (obj is CxEtlCondition)
                    etlFlowElement = ((CxEtlCondition)obj).Widget.Condition;
                else if (obj is CxEtlComment)
                    etlFlowElement = ((CxEtlComment)obj).Widget.Comment;
                if (etlFlowElement != null)
                {
                    if (etlFlowElement.Edit())
                    {
                        RedrawCurrentFlow();
                        Refresh();
                    }
                }
                else
                    CxEtl.Etl.Edit();
            }
            else
                CxEtl.Etl.Edit();
        }

        /// <summary>
        /// CxEtl.Etl returns true only when something changed, and only then is the view redrawn.
        /// Cut, Paste and SetIgnoreFlag below follow the same pattern.
        /// </summary>
        protected void Delete()
        {
            if (CxEtl.Etl.Delete())
                RedrawCurrentFlow();
        }

        protected void SetIgnoreFlag(bool ignoreFlag)
        {
            if (CxEtl.Etl.SetIgnoreFlag(ignoreFlag))
                RedrawCurrentFlow();
        }
        
        /// <summary>
        /// Clears only the flow of the current tab, without asking, and marks the definition dirty.
        /// ResetView resets all three views before the current one is drawn again.
        /// </summary>
        protected void DeleteAll()
        {
            CxEtl.Etl.CurrentEtlFlow.Clear();
            CxEtl.Etl.Dirty = true;
            ResetView();
            RedrawCurrentFlow();
        }

        private void scVert_ValueChanged(object sender, System.EventArgs e)
        {
            CxEtl.Etl.Drawing.Origin = new Point(CxEtl.Etl.Drawing.Origin.X, ((ScrollBar)sender).Value);
        }

        private void scHor_ValueChanged(object sender, System.EventArgs e)
        {
            CxEtl.Etl.Drawing.Origin = new Point(((ScrollBar)sender).Value, CxEtl.Etl.Drawing.Origin.Y);
        }
        
        /// <summary>
        /// Shows a file dialog only when the current name is the default untitled name and the last
        /// saved name differs from it; otherwise it saves under the current name without asking. It
        /// returns false only when that dialog is cancelled, which lets AskForSave abort a close or
        /// open.
        /// </summary>
        protected bool SaveEtl(bool localSave)
        {
            string fileName = CxEtl.Etl.GetFileName();
            if (fileName == "Untitled.etlx" && CxEtl.Etl.GetLastSavedFileName() != "Untitled.etlx")
            {
                if (!AskSaveEtlFileName(ref fileName, localSave))
                    return false;
            }
            Save(fileName, localSave);
            return true;
        }

        /// <summary>
        /// The dialog's filter accepts both the encrypted and the plain extension; the default
        /// extension is the encrypted one.
        /// </summary>
        protected bool AskOpenEtlFileName(ref string fileName)
        {
            return CxUtils.ShowOpenFileDialog(ref fileName, "ETL files (*.etlx;*.etl)|*.etlx;*.etl|All files (*.*)|*.*", "etlx", "Open ETL File", new CxHelpHandlerWrapper(this, "Using GS ETLFlowDesigner_3_6.htm"));
        }
        
        /// <summary>
        /// A local save shows the standard save dialog. A remote save first checks the default
        /// server connection, letting CheckConnection call ConfigureEtlConnection to fix it. The
        /// remote dialog appears only if that check succeeds, because &amp;&amp; short-circuits.
        /// </summary>
        protected bool AskSaveEtlFileName(ref string fileName, bool localSave)
        {
            return localSave
            ? CxUtils.ShowSaveFileDialog(ref fileName, "Encrypted ETL files (*.etlx)|*.etlx|Unencrypted ETL files (*.etl)|*.etl|All files (*.*)|*.*", "etlx", "Save ETL File As", new CxHelpHandlerWrapper(this, "Using GS ETLFlowDesigner_3_5.htm"))
            : CxServer.CheckConnection(CxGlobalOptionsDefinition.GlobalOptions.Connection, ConfigureEtlConnection) && CxSaveRemoteFileForm.ShowSaveFileDialog(ref fileName, "Encrypted ETL files (*.etlx)|*.etlx|Unencrypted ETL files (*.etl)|*.etl|All files (*.*)|*.*", "etlx", "Save Remote ETL File As", CxGlobalOptionsDefinition.GlobalOptions.Connection, false, false, "Using GS ETLFlowDesigner_3_7.htm");
        }
        
        /// <summary>
        /// A local save registers the full path in the recent files with an empty connection name.
        /// A remote save registers the remote name together with the connection name.
        /// RecentFileSelectedHandler later uses an empty connection name to tell the two kinds of
        /// entry apart.
        /// </summary>
        protected void Save(string fileName, bool localSave)
        {
            string connectionName;
            string filePath;
            using (new CxMainForm.CxWaitCursorWithMessage("Saving file " + fileName + "..."))
            {
                connectionName = "";
                if (localSave)
                    CxEtl.Etl.Save(fileName);
                else
                {
                    connectionName = CxGlobalOptionsDefinition.GlobalOptions.Connection.Name;
                    CxEtl.Etl.SaveRemote(fileName, CxGlobalOptionsDefinition.GlobalOptions.Connection);
                }
                filePath = localSave ? Path.GetFullPath(fileName) : fileName;
                m_RecentFiles.RegisterFile(filePath, connectionName);
                SetAppTitle();
            }
        }
        
        /// <summary>
        /// The title consists of the application name, a demo marker for unregistered copies, the
        /// text for days left before expiry, a remote marker for remote definitions, and the bare
        /// file name.
        /// </summary>
        protected void SetAppTitle()
        {
            Text = APP_NAME + (CxRegistrationForm.IsDemoVersion() ? " " + NxProductType.Demo : "") + CxRegistrationForm.GetExpirationDaysLeft() + " - " + (!CxEtl.Etl.Local ? "[Remote file] " : "") + CxEtl.Etl.GetPureFileName();
        }
        
        /// <summary>
        /// Toolbar layout is saved before the save prompt, so it is stored even when the user then
        /// cancels closing. The window position is saved only when closing goes ahead.
        /// </summary>
        private void CxMainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CxUtils.SaveToolBarsPosition(bmMain, GetAppRootPathInRegistry() + "\\bmMain");
            if (AskForSave())
            {
                SaveFormPosition();
                e.Cancel = false;
            }
            else
                e.Cancel = true;
        }
        
        /// <summary>
        /// True means the caller may go on and discard the current definition. Yes saves through
        /// SaveEtl to where the definition came from and goes on only if that save was not
        /// cancelled. No goes on without saving, and Cancel stops the caller.
        /// </summary>
        protected bool AskForSave()
        {
            if (CxEtl.Etl.Dirty)
            {
                DialogResult res = MessageBox.Show(this, "ETL definition in " + CxEtl.Etl.GetPureFileName() + " file was changed.\n\nDo you want to save the changes?", APP_NAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (res == DialogResult.Cancel || (res == DialogResult.Yes && !SaveEtl(CxEtl.Etl.Local)))
                    return false;
                else
                    return true;
            }
            return true;
        }
        #endregion

        #region Global methods: ETL actions
        /// <summary>
        /// Resets the definition, then the UI. The app returns to normal mode, the first tab and
        /// 100% zoom in all views, the views are reset and the title refreshed. The three flows of
        /// the reset definition are rebound to the views and the tab control, and the main view is
        /// scrolled to its top-left corner. Finally the new options' time scale is applied.
        /// </summary>
        protected void InitEtl()
        {
            CxEtl.Etl.Init();
            SetInitialAppState();
            ResetView();
            SetAppTitle();
            SetControlsForEtl();
            CurrentView.DocPosition = CurrentView.LeftTopCorner;
            SetTimeScaleToView();
        }

        /// <summary>
        /// The app state is reset before loading, so the main tab is selected while the file is
        /// read. The status text is set after the using block, because the wait cursor's Dispose
        /// would otherwise put the old caption back.
        /// </summary>
        protected void Open(string fileName)
        {
            using (new CxMainForm.CxWaitCursorWithMessage("Opening file " + fileName + "..."))
            {
                SetInitialAppState();
                CxEtl.Etl.Open(fileName);
                ResetView();
                m_RecentFiles.RegisterFile(Path.GetFullPath(fileName), "");
                SetAppTitle();
                SetControlsForEtl();
                CurrentView.DocPosition = CurrentView.LeftTopCorner;
                SetTimeScaleToView();
                RedrawCurrentFlow();
            }
            SetStatusBarInfo();
        }

        /// <summary>
        /// Same sequence as Open but for a server file. The recent-file entry stores the name of
        /// the global default connection, so reopening from the recent list uses that name.
        /// </summary>
        protected void OpenRemote(string remoteFileName, CxServerConnectionDefinition connection)
        {
            string connectionName;
            using (new CxMainForm.CxWaitCursorWithMessage("Opening remote file " + remoteFileName + "..."))
            {
                SetInitialAppState();
                CxEtl.Etl.OpenRemote(remoteFileName, connection);
                ResetView();
                connectionName = CxGlobalOptionsDefinition.GlobalOptions.Connection.Name;
                m_RecentFiles.RegisterFile(remoteFileName, connectionName);
                SetAppTitle();
                SetControlsForEtl();
                CurrentView.DocPosition = CurrentView.LeftTopCorner;
                SetTimeScaleToView();
            }
            SetStatusBarInfo();
        }

        /// <summary>
        /// All three views are reset, but only the current flow is drawn; another flow is drawn
        /// when its tab is selected.
        /// </summary>
        protected void ResetView()
        {
            evMainFlow.ResetView();
            evOnErrorFlow.ResetView();
            evFinallyFlow.ResetView();
            CxEtl.Etl.Draw(CurrentView);
        }

        /// <summary>
        /// First pass: every selected condition whose delay type is not Start and whose type
        /// differs is switched to the requested type. Second pass: the selected nodes are chained
        /// in selection order. For nodes A, B and C it calls AddOneCondition(B, A) and then
        /// AddOneCondition(C, B), passing the later node as predecessor and the earlier one as
        /// owner. A single selected node creates nothing. The definition is marked dirty only if
        /// some pass changed something, but the flow is always redrawn.
        /// </summary>
        protected void AddCondition(NxConditionType conditionType)
        {
            bool dirtyFlag = false;
            foreach (GoObject obj in CurrentView.Selection)
            {
                if (obj is CxEtlCondition)
                    if (((CxEtlCondition)obj).Widget.Condition.ConditionDefinition.DelayTypeEn != NxDelayType.Start && ((CxEtlCondition)obj).Widget.Condition.ConditionDefinition.Type != conditionType)
                    {
                        ((CxEtlCondition)obj).Widget.Condition.ConditionDefinition.Type = conditionType;
                        dirtyFlag = true;
                    } 
            }
            
            CxEtlNode predecessorNode = null; 
            CxEtlNode ownerNode = null;
            foreach (GoObject obj in CurrentView.Selection)
            {
                if (obj is CxEtlNode)
                {
                    ownerNode = (CxEtlNode)obj;
                    break;
                }
            }
            if (ownerNode != null)
            {
                foreach (GoObject obj in CurrentView.Selection)
                {
                    if (obj is CxEtlNode)
                    {
                        predecessorNode = (CxEtlNode)obj;
                        if (predecessorNode != ownerNode)
                            if (CxEtl.Etl.CurrentEtlFlow.AddOneCondition(predecessorNode.Widget.Action, ownerNode.Widget.Action, conditionType))
                                dirtyFlag = true;
                        ownerNode = predecessorNode;
                    }
                }
            }
            RedrawCurrentFlow();
            if (dirtyFlag)
                CxEtl.Etl.Dirty = true;
        }
        
        protected void EditConnections(NxConnectionType connectionType)
        {
            CxEtl.Etl.EditConnections(connectionType);
        }
        #endregion

        #region Global methods: update GUI
        /// <summary>
        /// In a drawing mode, a click on empty canvas creates the action or comment at the pointer;
        /// in Normal mode nothing happens.
        /// </summary>
        private void evFlowBackgroundSingleClicked(object sender, Northwoods.Go.GoInputEventArgs e)
        {
            if (m_Mode == NxMode.ActionDrawing)
                CreateNewAction((Control)sender);
            else if (m_Mode == NxMode.CommentDrawing)
                CreateNewComment((Control)sender);
        }

        /// <summary>
        /// A click on empty canvas usually leaves nothing selected, so this normally opens the
        /// editor of the whole ETL definition.
        /// </summary>
        private void evFlowBackgroundDoubleClicked(object sender, Northwoods.Go.GoInputEventArgs e)
        {
            Edit(CurrentView);
        }

        private void evFlowObjectDoubleClicked(object sender, Northwoods.Go.GoObjectEventArgs e)
        {
            Edit((Control)sender);
        }

        /// <summary>
        /// Maps the selected tab to its view. Any tab other than the on-error and finally pages,
        /// including no selection, falls back to the main view.
        /// </summary>
        protected CxEtlView CurrentView
        {
            get
            {
                if (tcEtlFlows.SelectedTab == tpOnErrorFlow)
                    return evOnErrorFlow;
                else if (tcEtlFlows.SelectedTab == tpFinallyFlow)
                    return evFinallyFlow;
                else
                    return evMainFlow;
            }
        }
        
        /// <summary>
        /// Draws the current flow into its view and then repaints the whole form.
        /// </summary>
        private void RedrawCurrentFlow()
        {
            CxEtl.Etl.Draw(CurrentView);
            Refresh();
        }

        private void ClearUnpluggedCondition()
        {
            RedrawCurrentFlow();
            IList removeObjects = new ArrayList();
            foreach (GoObject obj in CurrentView.Doc)
            {
                if (obj is CxEtlCondition)
                    if (CxEtl.Etl.FindActionByName(((CxEtlCondition)obj).Widget.Condition.ConditionDefinition.OwnerName) == null
                        || CxEtl.Etl.FindActionByName(((CxEtlCondition)obj).Widget.Condition.ConditionDefinition.PredecessorName) == null)
                    {
                        removeObjects.Add(obj);
                        CxEtl.Etl.RemoveCondition(((CxEtlCondition)obj).Widget.Condition);
                    }
            }
            foreach (GoObject obj in removeObjects)
                CurrentView.Document.Remove(obj);
            removeObjects.Clear();
        }
        
        /// <summary>
        /// Space returns to Normal mode from any drawing mode. Because KeyPreview is on, this also
        /// works while focus is in another control.
        /// </summary>
        private void CxMainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                SetMode(NxMode.Normal, null);
                UpdatePalette(biActionArrow);
            }
        }
        #endregion

        #region Global methods: ETL View actions
        /// <summary>
        /// KeyPreview routes these keys to the form first, so zoom works from anywhere. Both the
        /// main-keyboard and the numeric-pad plus and minus keys are handled. Ctrl+Insert and
        /// Shift+Insert give copy and paste in addition to the bar shortcuts.
        /// </summary>
        private void CxMainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Add))
            	ZoomIn();
            if (e.Control && (e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract))
            	ZoomOut();
            if (e.Control && e.KeyCode == Keys.Insert)
                Copy();
            else if (e.Shift && e.KeyCode == Keys.Insert)
                Paste();
        }
                
        /// <summary>
        /// Adds every node, condition and comment in the current document to the selection and
        /// skips any other kind of diagram object. The existing selection is not cleared first.
        /// </summary>
        private void SelectAllObject()
        {
            foreach (GoObject obj in CurrentView.Doc)
            {
                if (obj is CxEtlCondition || obj is CxEtlNode || obj is CxEtlComment)
                    CurrentView.Selection.Add(obj);
            }
        }
        
        /// <summary>
        /// Leaves a selection only in the view on the selected tab, so selection-based commands and
        /// the status bar reflect one flow.
        /// </summary>
        private void ClearSelectionInInactiveView()
        {
            if (CurrentView != evMainFlow)
                evMainFlow.Selection.Clear();
            if (CurrentView != evOnErrorFlow)
                evOnErrorFlow.Selection.Clear();
            if (CurrentView != evFinallyFlow)
                evFinallyFlow.Selection.Clear();
        }

        private void etlView_Enter(object sender, EventArgs e)
        { }
        
        /// <summary>
        /// After zooming, the combo and the undo manager's view properties are refreshed from the
        /// view's new scale.
        /// </summary>
        protected void ZoomIn()
        {
            Application.DoEvents();
            CurrentView.ZoomIn();
            UpdateZoom();
        }

        protected void ZoomOut()
        {
            CurrentView.ZoomOut();
            UpdateZoom();
        }
        
        /// <summary>
        /// The combo text is trimmed, stripped of trailing percent signs and upper-cased, so " 150%
        /// " becomes "150" and "fit" becomes "FIT". FIT zooms to fit. Any other text must be an
        /// integer from 1 to 100000, checked by ValidateInteger. The finally block always writes
        /// the view's real scale back to the combo, so after Fit the combo shows the computed
        /// percentage.
        /// </summary>
        protected void SetZoomScale()
        {
            string viewZoomScale = biViewZoomScale.EditValue.ToString().Trim().TrimEnd(new char[] { '%' }).ToUpper();
            if (m_InSetZoomScale)
                return;
            m_InSetZoomScale = true;
            try
            {
                string s = biViewZoomScale.EditValue.ToString().Trim().TrimEnd(new char[] { '%' }).ToUpper();
                viewZoomScale = s;
                if (s == "FIT")
                    CurrentView.ZoomToFit();
                else
                {
                    int percents = CxUtils.ValidateInteger(s, "Zoom scale", 1, 100000);
                    CurrentView.CurrentScale = percents;
                }
            }
            finally
            {
                UpdateZoom();
                m_InSetZoomScale = false;
            }
        }
        
        protected void UpdateZoom()
        {
            UpdateZoomScaleCombo(CurrentView);
            UpdateUndoViewProps();
        }

        /// <summary>
        /// Writes the scale as text, for example "150%". The change can raise EditValueChanged.
        /// Inside SetZoomScale the guard stops that event; elsewhere it re-applies the same scale.
        /// </summary>
        protected void UpdateZoomScaleCombo(CxEtlView etlView)
        {
            biViewZoomScale.BeginUpdate();
            biViewZoomScale.EditValue = etlView.CurrentScale + "%";
            biViewZoomScale.EndUpdate();
        }

        private void biViewZoomScale_Leave(object sender, EventArgs e)
        {
            m_ZoomComboKeyPress = false;
            SetZoomScale();
        }

        private void biViewZoomScale_KeyPress(object sender, KeyPressEventArgs e)
        {
            m_ZoomComboKeyPress = true;
            if (e.KeyChar == (char)Keys.Enter)
            {
                SetZoomScale();
                m_ZoomComboKeyPress = false;
            }
        }

        /// <summary>
        /// Changes must be saved or discarded first. A null action, as passed by the Run menu item,
        /// opens the run options for the whole definition; the popup passes the single selected
        /// action.
        /// </summary>
        protected void Run(CxAction action)
        {
            if (AskForSave())
            {
                CxRunOptionsDefinition.Edit(action);
            }
        }

        /// <summary>
        /// Moving or resizing objects in any view marks the definition as changed.
        /// </summary>
        private void etlViewSelectionMoved(object sender, EventArgs e)
        {
            CxEtl.Etl.Dirty = true;
        }

        private void etlViewObjectResized(object sender, GoSelectionEventArgs e)
        {
            CxEtl.Etl.Dirty = true;
        }

        /// <summary>
        /// A new selection in one view clears the others, then the status bar shows the new
        /// selection.
        /// </summary>
        private void etlViewObjectGotSelection(object sender, GoSelectionEventArgs e)
        {
            ClearSelectionInInactiveView();
            SetStatusBarInfo();
        }

        protected void FindAction(CxEtlView currentEtlView)
        {
            using (CxFindDialog findForm = new CxFindDialog())
            {
                findForm.ShowFindDialog(CxEtl.Etl, tcEtlFlows);
            }
        }

        protected void Export()
        {
            CxConnectionExportImportDefinition.Export();
        }

        protected void Import()
        {
            CxConnectionExportImportDefinition.Import();
        }
        
        /// <summary>
        /// Used before loading or resetting. It puts the app in normal mode, selects the main tab
        /// (which redraws and updates the status if the tab changes), and sets all three views to
        /// 100%.
        /// </summary>
        protected void SetInitialAppState()
        {
            SetNormalMode();
            tcEtlFlows.SelectedIndex = 0;
            evMainFlow.ZoomNormal();
            evOnErrorFlow.ZoomNormal();
            evFinallyFlow.ZoomNormal();
            UpdateZoom();
        }
        
        /// <summary>
        /// Binds each flow to its view and to tab indexes 0, 1 and 2, which match the order of the
        /// pages in tcEtlFlows. It also subscribes the zoom combo to scale changes reported by the
        /// definition.
        /// </summary>
        protected void SetControlsForEtl()
        {
            CxEtl.Etl.MainEtlFlow.EtlView = evMainFlow;
            CxEtl.Etl.OnErrorEtlFlow.EtlView = evOnErrorFlow;
            CxEtl.Etl.FinallyEtlFlow.EtlView = evFinallyFlow;
            CxEtl.Etl.EtlFlowTabControl = tcEtlFlows;
            CxEtl.Etl.MainEtlFlow.TabPageIndex = 0;
            CxEtl.Etl.OnErrorEtlFlow.TabPageIndex = 1;
            CxEtl.Etl.FinallyEtlFlow.TabPageIndex = 2;
            CxEtl.Etl.OnEtlViewScaleChanged += new CxEtlViewScaleChangedDelegate(UpdateZoomScaleCombo);
        }

        protected void Cut()
        {
            if (CxEtl.Etl.Cut())
                RedrawCurrentFlow();
        }

        protected void Copy()
        {
            CxEtl.Etl.Copy();
        }
        protected void Paste()
        {
            if (CxEtl.Etl.Paste())
                RedrawCurrentFlow();
        }

        /// <summary>
        /// An empty connection name means a local file. Otherwise the connection is looked up by
        /// name among the definition's server connections and the file is opened remotely. Save
        /// always uses the global default connection, so the user is warned when the looked-up
        /// connection is a different one. Exceptions go to Application.OnThreadException, which
        /// reaches the handler installed in Main.
        /// </summary>
        private void RecentFileSelectedHandler(string fileName, string serverConnection)
        {
            try
            {
                if (AskForSave())
                    if (CxUtils.IsEmpty(serverConnection))
                        Open(fileName);
                    else
                    {
                        CxServerConnectionDefinition connection = (CxServerConnectionDefinition)CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].FindConnectionByName(serverConnection);
                        OpenRemote(fileName, connection);
                        if (connection != CxGlobalOptionsDefinition.GlobalOptions.Connection)
                            MessageBox.Show(this, "The file is open from remote server connection different from default remote server connection.\n" +
                                                 "Default remote server connection will be used for saving this file.",
                                            "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
            }
            catch (Exception ex)
            {
                Application.OnThreadException(ex);
            }
        }

        protected void OnDocScaleChanged()
        {
            UpdateZoomScaleCombo(CurrentView);
        }

        /// <summary>
        /// Copying objects inside a view is turned into a duplicate in the definition. Errors are
        /// shown in a dialog here instead of escaping from the view's event.
        /// </summary>
        private void etlViewSelectionCopied(object sender, EventArgs e)
        {
            try
            {
                Duplicate();
            }
            catch (Exception ex)
            {
                CxExceptionHandler.ShowThreadExceptionDialog(ex);
            }
        }
        
        /// <summary>
        /// The offset is the release point minus the press point, both in document coordinates.
        /// Example: press at (100, 50) and release at (160, 80) give dx = 60 and dy = 30.
        /// </summary>
        protected void Duplicate()
        {
            PointF mouseUpPosInEtlViewF = GetMouseUpPosInEtlView();
            float dx = mouseUpPosInEtlViewF.X - m_MouseDownPosF.X;
            float dy = mouseUpPosInEtlViewF.Y - m_MouseDownPosF.Y;
            CxEtl.Etl.Duplicate(dx, dy);
            RedrawCurrentFlow();
        }

        /// <summary>
        /// Only left presses are recorded, so a right click does not change the offset that
        /// Duplicate uses.
        /// </summary>
        private void etlViewMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                m_MouseDownPosF = CurrentView.TranslateScreenPos(new Point(e.X, e.Y));
        }

        /// <summary>
        /// On right release, the first document object containing the point is added to the
        /// selection without clearing it. The popup then opens at the screen position, and its
        /// Popup handler builds the items from that selection.
        /// </summary>
        private void etlViewMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        	if (e.Button == MouseButtons.Right)
            {
                Point mouseUpPos = new Point(e.X, e.Y);
                PointF mouseUpPosInEtlViewF = CurrentView.TranslateScreenPos(new Point(e.X, e.Y));
                mouseUpPos = CurrentView.PointToScreen(mouseUpPos);
                foreach (GoObject obj in CurrentView.Document)
                {
                    if (obj.ContainsPoint(mouseUpPosInEtlViewF))
                    {
                        CurrentView.Selection.Add(obj);
                        break;
                    }
                }
                popupMenu.ShowPopup(mouseUpPos);
            }
        }
        
        protected void AddComment()
        {
            CxComment newComment = new CxComment(CxEtl.Etl.CurrentEtlFlow);
            if (newComment.Edit())
            {
                CxEtl.Etl.AddComment(newComment);
                RedrawCurrentFlow();
            }
        }

        /// <summary>
        /// Unlike CreateNewAction, this returns to Normal mode whether the comment dialog is
        /// accepted or cancelled. Only an accepted comment is added and selected.
        /// </summary>
        protected void CreateNewComment(Control control)
        {
            CxComment newComment = new CxComment(CxEtl.Etl.CurrentEtlFlow, GetMouseUpPosInEtlView());
            if (newComment.Edit())
            {
                CxEtl.Etl.AddComment(newComment);
                SetNormalMode();
                RedrawCurrentFlow();
                SelectSingleObjectInView(CurrentView, newComment.CommentWidget.EtlComment);
            }
            else
                SetNormalMode();
        }

        /// <summary>
        /// Clears the drawing mode and makes Arrow the only pressed palette button.
        /// </summary>
        protected void SetNormalMode()
        {
            SetMode(NxMode.Normal, null);
            biActionArrow.Down = true;
            UpdatePalette(biActionArrow);
        }
        
        protected void SelectSingleObjectInView(CxEtlView view, GoObject obj)
        {
            view.Selection.Clear();
            view.Selection.Add(obj);
        }
        
        /// <summary>
        /// The status text is set after the using block, because the wait cursor's Dispose restores
        /// the caption it saved.
        /// </summary>
        protected void UndoChanges()
        {
            using (new CxMainForm.CxWaitCursorWithMessage("Undoing changes..."))
            {
                CxEtl.Etl.UndoManager.Undo();
                RedrawCurrentFlow();
            }
            SetStatusBarInfo();
        }
        
        protected void RedoChanges()
        {
            using (new CxMainForm.CxWaitCursorWithMessage("Redoing changes..."))
            {
                CxEtl.Etl.UndoManager.Redo();
                RedrawCurrentFlow();
            }
            SetStatusBarInfo();
        }

        /// <summary>
        /// Runs after each batch of messages, keeping the Undo and Redo items and the undo
        /// manager's view properties current without every edit path updating them.
        /// </summary>
        protected void OnApplicationIdle(object sender, EventArgs e)
        {
            SetControlState();
            CxEtl.Etl.UndoManager.UpdateViewProps();
        }

        protected void SetControlState()
        {
            biEditUndo.Enabled = CxEtl.Etl.UndoManager.UndoAvailable;
            biEditRedo.Enabled = CxEtl.Etl.UndoManager.RedoAvailable;
        }
        
        protected void UpdateUndoViewProps()
        {
            CxEtl.Etl.UndoManager.UpdateViewProps();
        }
        #endregion
        #region Global methods: ETL Configuration and Help
        private void etlViewObjectContextClicked(object sender, Northwoods.Go.GoObjectEventArgs evt)
        { }
        
        /// <summary>
        /// When a view changes its own cursor, this puts back the cursor that matches the mode:
        /// arrow for Normal, cross for drawing.
        /// </summary>
        private void etlViewCursorChanged(object sender, EventArgs e)
        {
            SetCursor(m_Mode == NxMode.Normal ? Cursors.Arrow : Cursors.Cross);
        }

        protected bool Configure()
        {
            return CxGlobalOptionsDefinition.GlobalOptions.Edit();
        }
        #endregion

        #region Global methods: Status bar
        /// <summary>
        /// The release hint appears only while a palette drag is in progress in a drawing mode. Any
        /// other drag, such as a file from the shell, shows the normal status.
        /// </summary>
        private void etlViewDragOver(object sender, DragEventArgs e)
        {
            if (m_DragActionInProgress && m_Mode != NxMode.Normal)
                SetStatusBarInfo(RELEASE_BUTTON_TO_CREATE + " " + GetStatusInfo());
            else
                SetStatusBarInfo();
        }

        private void tbPalette_DragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// A file dropped from the shell opens only its first path, after the save prompt, and a
        /// failure is shown in a dialog. Any other drop is the palette drag started in
        /// etlViewMouseMove or biActionItemPress, and it creates the action or comment of the
        /// current mode at the drop point.
        /// </summary>
        private void etlViewDragDrop(object sender, DragEventArgs e)
        {
            m_DragActionInProgress = false;
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                object array = e.Data.GetData(DataFormats.FileDrop);
                if (array != null)
                {
                    Array arrayList = (Array)array;
                    string fileName = arrayList.GetValue(0).ToString();
                    if (CxUtils.NotEmpty(fileName) && AskForSave())
                    {
                        try
                        {
                            Open(fileName);
                        }
                        catch (Exception ex)
                        {
                            CxExceptionHandler.ShowThreadExceptionDialog(ex);
                        }
                    }
                }
            }
            else if (m_Mode == NxMode.ActionDrawing)
                CreateNewAction((Control)sender);
            else if (m_Mode == NxMode.CommentDrawing)
                CreateNewComment((Control)sender);
        }

        /// <summary>
        /// Reads the pointer's current screen position rather than an event's position, converts it
        /// to view client coordinates and then to document coordinates. This lets one method serve
        /// clicks, drops and releases.
        /// </summary>
        protected PointF GetMouseUpPosInEtlView()
        {
            Point mouseUpPos = CurrentView.PointToClient(Control.MousePosition);
            return CurrentView.TranslateScreenPos(mouseUpPos);
        }

        /// <summary>
        /// In Normal mode with a selection, the view's own selection text is shown. In Normal mode
        /// without a selection, the ready text is shown. In a drawing mode, the click hint is shown
        /// with the action type or comment label.
        /// </summary>
        protected void SetStatusBarInfo()
        {
            CxSelectionDefinition selectionDefinition = new CxSelectionDefinition(CurrentView);
            string statusInfo = "";
            if (selectionDefinition.ElementList.Count > 0 && m_Mode == NxMode.Normal)
                statusInfo = CurrentView.SelectionInfo;
            else if (m_Mode == NxMode.Normal)
                statusInfo = STATE_READY;
            else
                statusInfo = CLICK_ON_REGION_TO_CREATE + " " + GetStatusInfo();
            
            SetStatusBarInfo(statusInfo);
        }
        
        /// <summary>
        /// Prefixes the current flow's title, giving text such as "&lt;flow title&gt;. Ready"; a
        /// null message falls back to the ready text.
        /// </summary>
        protected void SetStatusBarInfo(string info)
        {
            m_StatusBarPanel.Caption = string.Format("{0}. {1}", CxEtl.Etl.CurrentEtlFlow.GetViewTitle(), CxUtils.Nvl(info, STATE_READY));
        }

        private void etlViewObjectLostSelection(object sender, GoSelectionEventArgs e)
        {
            SetStatusBarInfo();
        }

        /// <summary>
        /// Leaving a view during a drawing mode switches the hint back to moving the pointer into
        /// the drawing region.
        /// </summary>
        private void etlViewDragLeave(object sender, EventArgs e)
        {
            if (m_Mode != NxMode.Normal)
                SetStatusBarInfo(CURSOR_MOVE_TO_CREATE + " " + GetStatusInfo());
        }

        /// <summary>
        /// Returns the label appended to the drawing hints: empty in Normal mode, a fixed label in
        /// CommentDrawing, and the action type's description in ActionDrawing.
        /// </summary>
        protected string GetStatusInfo()
        {
            string statusInfo = "";
            if (m_Mode == NxMode.Normal)
                statusInfo = "";
            else if (m_Mode == NxMode.CommentDrawing)
                statusInfo = "Сomment";
            else if (m_Mode == NxMode.ActionDrawing)
                statusInfo = m_CurrentActionType.Descr;
            return statusInfo;
        }

        private void tbPalette_DragDrop(object sender, DragEventArgs e)
        {
            m_DragActionInProgress = false;
            if (m_Mode != NxMode.Normal)
                SetStatusBarInfo(CURSOR_MOVE_TO_CREATE + " " + GetStatusInfo());
        }
        
        /// <summary>
        /// In a drawing mode, moving the pointer with no button pressed refreshes the click hint.
        /// Moving with the left button cancels the view's own mouse handling and starts a drag
        /// carrying the actions bar. That drag carries no file data, so releasing it over a view
        /// reaches the creation branch of etlViewDragDrop.
        /// </summary>
        private void etlViewMouseMove(object sender, MouseEventArgs e)
        {
            if (m_Mode != NxMode.Normal)
                if (e.Button == MouseButtons.None)
                    SetStatusBarInfo();
                else if (e.Button == MouseButtons.Left)
                {
                    CurrentView.Tool.DoCancelMouse();
                    CurrentView.DoDragDrop(tbActions, DragDropEffects.Copy);
                }
        }
        #endregion

        /// <summary>
        /// The form's cursor is reset and the mode is chosen from the pressed button: Arrow gives
        /// Normal, Comment gives CommentDrawing, and any other button gives ActionDrawing with the
        /// type from the Tag set in LoadActions.
        /// </summary>
        private void bbActionItemClick(object sender, ItemClickEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            BarLargeButtonItem button = (BarLargeButtonItem)e.Item;
            if (button == biActionArrow)
                SetMode(NxMode.Normal, null);
            else if (button == biActionComment)
                SetMode(NxMode.CommentDrawing, null);
            else
                SetMode(NxMode.ActionDrawing, (CxActionType)button.Tag);
            UpdatePalette(button);
            SetStatusBarInfo();
        }
        
        private void biFileSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEtl(CxEtl.Etl.Local);
        }

        private void biFileExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            Export();
        }

        private void biFileImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            Import();
        }

        /// <summary>
        /// Each view has its own print document, so page setup applies to the view of the current
        /// tab only.
        /// </summary>
        private void biFilePageSetup_ItemClick(object sender, ItemClickEventArgs e)
        {
            psMain.Document = CurrentView.EtlPrintDocument;
            psMain.ShowDialog();
        }

        private void biFilePrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentView.PrintPreview();
        }

        private void biFilePrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentView.Print();
        }

        private void biFileExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void biEditUndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            UndoChanges();
        }

        private void biEditRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            RedoChanges();
        }

        private void biEditCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            Cut();
        }

        private void biEditCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            Copy();
        }

        private void biEditPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            Paste();
        }

        private void biEditDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            Delete();
        }

        private void biEditDeleteAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteAll();
        }

        private void biEditSelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectAllObject();
        }

        private void biEditFind_ItemClick(object sender, ItemClickEventArgs e)
        {
            FindAction(CurrentView);
        }
        
        private void biEditAlignHorizontal_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxEtl.Etl.Align(NxAlignType.HorizontalCenter);
        }

        private void biEditAlignVertical_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxEtl.Etl.Align(NxAlignType.VerticalCenter);
        }

        private void biEditDistribHorizontal_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxEtl.Etl.Distribute(NxDistributeType.HorizontalCenter);
        }

        private void biEditDistribVertical_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxEtl.Etl.Distribute(NxDistributeType.VerticalCenter);
        }

        private void biEditArrangeHorizontal_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxEtl.Etl.Layout(NxLayoutDirection.Horizontal);
        }

        private void biEditArrangeVertical_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxEtl.Etl.Layout(NxLayoutDirection.Vertical);
        }
        #region MENU Actions requests

        private void biViewZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZoomIn();
        }

        private void biViewZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZoomOut();
        }

        private void biViewZoomNormal_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentView.ZoomNormal();
            UpdateZoom();
        }

        private void biViewFitToScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentView.ZoomToFit();
            UpdateZoom();
        }

        private void biViewOverview_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxOverviewForm.ShowOverview(CurrentView);
        }

        private void biViewRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            Refresh();
            RedrawCurrentFlow();
        }

        private void biWorkflowAddSuccessCondition_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCondition(NxConditionType.OnSuccess);
        }

        private void biWorkflowAddFailureCondition_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCondition(NxConditionType.OnFailure);
        }

        /// <summary>
        /// The three condition commands map to OnSuccess, OnFailure and OnComplete; the popup items
        /// forward here through the menu handlers.
        /// </summary>
        private void biWorkflowAddCondition_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCondition(NxConditionType.OnComplete);
        }

        private void biWorkflowIgnoreSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetIgnoreFlag(true);
        }

        private void biWorkflowClearIgnoreFlag_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetIgnoreFlag(false);
        }

        /// <summary>
        /// Validates the whole definition, then redraws so any validation marks appear in the
        /// current view.
        /// </summary>
        private void biWorkflowValidate_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxEtl.Etl.ValidateAll();
            RedrawCurrentFlow();
        }

        private void biWorkflowRun_ItemClick(object sender, ItemClickEventArgs e)
        {
            Run(null);
        }

        private void biToolsServerConnections_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditConnections(NxConnectionType.ServerConnection);
        }
        
        private void biToolsDatabaseConnections_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditConnections(NxConnectionType.DbConnection);
        }

        private void biToolsMSOlapConnections_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditConnections(NxConnectionType.MsOlapConnection);
        }

        private void biToolsMSBcpConnections_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditConnections(NxConnectionType.MsBcpConnection);
        }

        private void biToolsSqlLoaderConnections_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditConnections(NxConnectionType.OracleLoaderConnection);
        }
        
        private void biToolsInformaticaConnections_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditConnections(NxConnectionType.InformaticaConnection);
        }

        private void biToolsDecisionStreamConnections_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditConnections(NxConnectionType.DecisionStreamConnection);
        }
        private void biToolsEtlOptions_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxEtl.Etl.Options.Edit();
        }

        /// <summary>
        /// The default connection name is passed in quotes, so a name with spaces reaches the
        /// launched program as one argument; with no name set, no argument is passed.
        /// </summary>
        private void biToolsEtlLogViewer_ItemClick(object sender, ItemClickEventArgs e)
        {
            string options = CxUtils.NotEmpty(CxGlobalOptionsDefinition.GlobalOptions.ConnectionName) ? "\"" + CxGlobalOptionsDefinition.GlobalOptions.ConnectionName + "\""
                                                                                                      : "";
            CxUtils.LaunchFamilyMember("EtlLogViewer", options);
        }
        
        private void biToolsConfigure_ItemClick(object sender, ItemClickEventArgs e)
        {
            Configure();
        }

        /// <summary>
        /// Pressing an action or Comment button, but not Arrow, selects the drawing mode and starts
        /// a drag with that button. DoDragDrop blocks until the drop or cancel. The pressed link is
        /// then replaced by a new link of the same item at the same place, and UpdatePalette
        /// restores the pressed state and the separator. If the drop ended in Normal mode, Arrow is
        /// pressed again.
        /// </summary>
        private void biActionItemPress(object sender, ItemClickEventArgs e)
        {
            BarLargeButtonItem actionButton = (BarLargeButtonItem)e.Item;
            if (actionButton != biActionArrow)
            {
                actionButton.Down = true;
                UpdatePalette(actionButton);
                if (actionButton == biActionComment)
                    SetMode(NxMode.CommentDrawing, null);
                else
                    SetMode(NxMode.ActionDrawing, (CxActionType)actionButton.Tag);
                SetStatusBarInfo(CURSOR_MOVE_TO_CREATE + " " + GetStatusInfo());
                m_DragActionInProgress = true;
                DoDragDrop(e.Item, DragDropEffects.Copy);
                Bar bar = GetPaletteBar();
                bar.BeginUpdate();
                bar.InsertItem(e.Link, e.Item);
                e.Link.Dispose();
                bar.EndUpdate();
                UpdatePalette(actionButton);
                if (m_Mode == NxMode.Normal)
                    SetNormalMode();
            }
        }
        
        /// <summary>
        /// The index follows the order of the Bars array in InitializeComponent: 0 is the main
        /// menu, 1 the toolbar, 2 the actions palette and 3 the status bar. Reordering that array
        /// breaks these three getters.
        /// </summary>
        protected Bar GetPaletteBar()
        {
            return bmMain.Bars[2];
        }

        protected Bar GetMainMenuBar()
        {
            return bmMain.Bars[0];
        }
        
        protected Bar GetToolBar()
        {
            return bmMain.Bars[1];
        }
        
        /// <summary>
        /// Looks the category up by name, so palette buttons stay in the actions category even if
        /// categories are added before it.
        /// </summary>
        protected int GetActionCategoryIndex()
        {
            int res = bmMain.Categories.IndexOf("ActionsCommand");
            return res;
        }
        
        protected BarLargeButtonItem GetDownPaletteItem()
        {
            Bar bar = GetPaletteBar();
            foreach (BarItemLink itemLink in bar.ItemLinks)
                if (itemLink.Item is BarLargeButtonItem && ((BarLargeButtonItem)itemLink.Item).Down)
                    return (BarLargeButtonItem)itemLink.Item;
            return null;
        }

        private void biFileNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (AskForSave()) InitEtl();
        }

        private void biFileOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (AskForSave())
            {
                string fileName = "";
                if (AskOpenEtlFileName(ref fileName))
                    Open(fileName);
            }
        }

        private void biFileSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEtlAs(true);
        }

        /// <summary>
        /// The dialog starts from the current file name. Save As passes true and Save As Remote
        /// passes false, so the same path serves both.
        /// </summary>
        protected void SaveEtlAs(bool localSave)
        {
            string fileName = CxEtl.Etl.GetFileName();
            if (AskSaveEtlFileName(ref fileName, localSave))
                Save(fileName, localSave);
        }

        private void biWorkflowEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Edit(CurrentView);
        }

        private void biHelpAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (CxAbstractAboutForm aboutForm = new CxAbstractAboutForm())
            {
                aboutForm.ShowDialog();
            }
        }

        private void biToolsResetToolbars_ItemClick(object sender, ItemClickEventArgs e)
        {
            ResetToolbars();
        }

        /// <summary>
        /// Puts the main menu at the top in row 0, the toolbar at the top in row 1 and the palette
        /// on the left. The recent-files submenu is then rebuilt through m_RecentFiles.
        /// </summary>
        protected void ResetToolbars()
        {
            Bar bar = GetMainMenuBar();
            bar.DockStyle = BarDockStyle.Top;
            bar.DockRow = 0;
            bar.Reset();
            bar.ApplyDockRowCol();
            bar = GetToolBar();
            bar.DockStyle = BarDockStyle.Top;
            bar.DockRow = 1;
            bar.ApplyDockRowCol();
            bar.Reset();
            bar = GetPaletteBar();
            bar.DockStyle = BarDockStyle.Left;
            bar.ApplyDockRowCol();
            m_RecentFiles.Refresh();
        }

        /// <summary>
        /// Runs only when exactly one action is selected.
        /// </summary>
        private void piRunAction_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxSelectionDefinition selectionDefinition = new CxSelectionDefinition(CurrentView);
            if (selectionDefinition.ActionList.Count == 1)
                Run((CxAction)selectionDefinition.ActionList[0]);
        }

        /// <summary>
        /// The popup is rebuilt each time it opens. Condition items appear only when exactly two
        /// elements, both actions, are selected with no condition between them in either direction.
        /// BeginGroup flags put a separator before the first shown item of each group. Example: one
        /// selected action gives Edit, Run Action, the two ignore items, Cut, Copy, Paste, Delete,
        /// Select All and Reset Toolbars, with separators before Edit, Cut, Delete and Reset
        /// Toolbars.
        /// </summary>
        private void popupMenu_Popup(object sender, EventArgs e)
        {
            popupMenu.BeginUpdate();
            CxSelectionDefinition selectionDefinition = new CxSelectionDefinition(CurrentView);
            popupMenu.ClearLinks();
            if (selectionDefinition.ActionList.Count == 2 && selectionDefinition.ElementList.Count == 2
                && CxEtl.Etl.FindConditionByActions((CxAction)selectionDefinition.ActionList[0], (CxAction)selectionDefinition.ActionList[1]) == null
                && CxEtl.Etl.FindConditionByActions((CxAction)selectionDefinition.ActionList[1], (CxAction)selectionDefinition.ActionList[0]) == null)
            {
                popupMenu.AddItem(piAddSuccessCondition);
                popupMenu.AddItem(piAddFailureCondition);
                popupMenu.AddItem(piAddCondition);
                SetLinkBeginGroup(piAddSuccessCondition, true);
            }
            bool showEditLink = (selectionDefinition.ElementList.Count < 2);
            if (showEditLink)
            {
                popupMenu.AddItem(piEdit);
                SetLinkBeginGroup(piEdit, true);
            }
            bool showRunActionLink = (selectionDefinition.ElementList.Count == 1 && selectionDefinition.ActionList.Count == 1);
            if (showRunActionLink)
            {
                popupMenu.AddItem(piRunAction);
                SetLinkBeginGroup(piRunAction, !showEditLink);
            }
            if (selectionDefinition.ActionList.Count > 0)
            {
                popupMenu.AddItem(piIgnoreSelection);
                popupMenu.AddItem(piClearIgnoreFlag);
                SetLinkBeginGroup(piIgnoreSelection, !showRunActionLink && !showEditLink);
            }
            bool showCutCopy = (selectionDefinition.ElementList.Count > 0);
            if (showCutCopy)
            {
                popupMenu.AddItem(piCut);
                popupMenu.AddItem(piCopy);
                SetLinkBeginGroup(piCut, true);
            }
            popupMenu.AddItem(piPaste);
            if (!showCutCopy)
                SetLinkBeginGroup(piPaste, true);
            bool showDelete = (selectionDefinition.ElementList.Count > 0);
            if (showDelete)
            {
                popupMenu.AddItem(piDelete);
                SetLinkBeginGroup(piDelete, true);
            }
            if (CxEtl.Etl.CurrentEtlFlow.ElementList.Count > 0)
            {
                popupMenu.AddItem(piSelectAll);
                SetLinkBeginGroup(piSelectAll, !showDelete);
            }
            popupMenu.AddItem(piResetToolbars);
            SetLinkBeginGroup(piResetToolbars, true);
            popupMenu.EndUpdate();
        }
        
        protected void SetLinkVisibility(BarItem item, bool visible)
        {
            foreach (BarItemLink link in item.Links)
            	link.Visible = visible;
            item.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Applies the separator flag to every link of the item, since the item can appear in more
        /// than one bar.
        /// </summary>
        protected void SetLinkBeginGroup(BarItem item, bool beginGroup)
        {
            foreach (BarItemLink link in item.Links)
                link.BeginGroup = beginGroup;
        }

        /// <summary>
        /// Saves the bar layout as soon as customization ends, not only on close.
        /// </summary>
        private void bmMain_EndCustomization(object sender, EventArgs e)
        {
            CxUtils.SaveToolBarsPosition(bmMain, GetAppRootPathInRegistry() + "\\bmMain");
        }
        #endregion

        /// <summary>
        /// A value picked from the list is applied at once and focus goes back to the view. While
        /// the user is typing, nothing is applied here.
        /// </summary>
        private void biViewZoomScale_EditValueChanged(object sender, EventArgs e)
        {
            if (!m_ZoomComboKeyPress)
            {
                SetZoomScale();
                CurrentView.Focus();
            }
        }

        protected void SetBarItemHandlers()
        {
            SetBarItemHandlers(GetMainMenuBar().ItemLinks);
            SetBarItemHandlers(popupMenu.ItemLinks);
        }

        /// <summary>
        /// The popup items forward to the matching menu handlers, so both routes share one
        /// behaviour.
        /// </summary>
        private void piAddSuccessCondition_ItemClick(object sender, ItemClickEventArgs e)
        {
            biWorkflowAddSuccessCondition_ItemClick(sender, e);
        }

        private void piAddFailureCondition_ItemClick(object sender, ItemClickEventArgs e)
        {
            biWorkflowAddFailureCondition_ItemClick(sender, e);
        }

        private void piAddCondition_ItemClick(object sender, ItemClickEventArgs e)
        {
            biWorkflowAddCondition_ItemClick(sender, e);
        }

        private void piEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            biWorkflowEdit_ItemClick(sender, e);
        }

        private void piIgnoreSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            biWorkflowIgnoreSelection_ItemClick(sender, e);
        }

        private void piClearIgnoreFlag_ItemClick(object sender, ItemClickEventArgs e)
        {
            biWorkflowClearIgnoreFlag_ItemClick(sender, e);
        }

        private void piCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            biEditCut_ItemClick(sender, e);
        }

        private void piCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            biEditCopy_ItemClick(sender, e);
        }

        private void piPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            biEditPaste_ItemClick(sender, e);
        }

        private void piDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            biEditDelete_ItemClick(sender, e);
        }

        private void piSelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            biEditSelectAll_ItemClick(sender, e);
        }

        private void piResetToolbars_ItemClick(object sender, ItemClickEventArgs e)
        {
            biToolsResetToolbars_ItemClick(sender, e);
        }

        /// <summary>
        /// After the registration dialog, the title and action limit are recomputed because the
        /// registration state may have changed.
        /// </summary>
        private void biHelpRegister_ItemClick(object sender, ItemClickEventArgs e)
        {
            CxUtils.ShowRegistration();
            SetAppTitle();
            SetActionLimit();
        }

        protected void DoValidate()
        {
            CxUtils.DoValidate(m_BypassRegistration, this);
            SetActionLimit();
        }
        
        /// <summary>
        /// A demo copy with no limit set (-1) gets a limit of 30, while a limit already set, for
        /// example from the /A: argument, is kept. A registered copy is set to -1.
        /// </summary>
        protected void SetActionLimit()
        {
            if (CxRegistrationForm.IsDemoVersion() && CxEtl.Etl.ActionCountLimit == -1)
                CxEtl.Etl.ActionCountLimit = 30;
            else if (!CxRegistrationForm.IsDemoVersion())
                CxEtl.Etl.ActionCountLimit = -1;
        }

        /// <summary>
        /// Each argument is checked in turn. One exact literal sets the bypass flag. An argument
        /// starting with /A:, in any case, is parsed as a 64-bit integer; a fixed constant is
        /// subtracted and the result is raised to a fixed fractional power. Only a result within
        /// 0.000001 of a whole number becomes the action limit. Text that is not a number or is too
        /// large is ignored. A negative difference gives NaN, which fails the test. All other
        /// arguments are kept in order.
        /// </summary>
        protected static void ExtractArguments(string[] args)
        {
            ArrayList argList = new ArrayList();
			const string REG_ARG = "/A:";
            foreach (string s in args)
            	if (s == "SQL*Loader")
            		m_BypassRegistration = true;
            	else if (s.ToUpper().StartsWith(REG_ARG))
	            {
            		string regArg = s.Substring(REG_ARG.Length);
	            	try
	            	{
	            		long regArgLong = Int64.Parse(regArg);
	            		double regActionCountLimit = Math.Pow(regArgLong - 178923490328342L, 0.18181818181818182);
	            		if (Math.Abs(regActionCountLimit - (int)regActionCountLimit) < 0.000001)
	            			CxEtl.Etl.ActionCountLimit = (int)regActionCountLimit;
	            	}
	            	catch (FormatException)
	            	{
	            	}
	            	catch (OverflowException)
	            	{
	            	}
	            }
            	else
            		argList.Add(s);
	            // Runs once after the loop, since the loop's body is the single if-else chain
	            // above.
	            m_Args = new string[argList.Count];
	            argList.CopyTo(0, m_Args, 0, argList.Count);
        }

        private void biEditCopyPicture_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyPicture();
        }

        /// <summary>
        /// Copies the selection, or the whole document when nothing is selected, as a bitmap.
        /// Passing true keeps the clipboard data after the program exits.
        /// </summary>
        protected void CopyPicture()
        {
            IGoCollection goCollection = CurrentView.Selection.IsEmpty ? CurrentView.Document : CurrentView.Selection;
            Bitmap bmp = CurrentView.GetBitmapFromCollection(goCollection);
            Clipboard.SetDataObject(bmp, true);
        }

        private void biHelpHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// The help topic follows the mode. ActionDrawing uses the current action type's own topic,
        /// so help opened while placing an action describes that action.
        /// </summary>
        protected override string GetFormTopic()
        {
            if (m_Mode == NxMode.Normal)
                return "Using GS ETLFlowDesigner_0_0.htm";
            else if (m_Mode == NxMode.CommentDrawing)
                return "Using GS ETLFlowDesigner_1_6_1_2.htm";
            else if (m_Mode == NxMode.ActionDrawing)
                return m_CurrentActionType.HelpTopic;
            else
                return "";
        }

        /// <summary>
        /// In ActionDrawing the help file also comes from the action type; other modes use the base
        /// form's file.
        /// </summary>
        protected override string GetHelpUrl()
        {
            return m_Mode == NxMode.ActionDrawing ? SelectHelpFileLocation(m_CurrentActionType.HelpFileName) : base.GetHelpUrl();
        }

        private void biTimeScaleSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditTimeScale();
        }

        private void biNormalMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetNormalPaintMode();
        }

        /// <summary>
        /// The paint mode applies to all three views at once. The mode items share check group 10,
        /// so pressing one releases the others.
        /// </summary>
        protected void SetNormalPaintMode()
        {
            evMainFlow.PaintMode = NxPaintMode.Normal;
            evOnErrorFlow.PaintMode = NxPaintMode.Normal;
            evFinallyFlow.PaintMode = NxPaintMode.Normal;
            biNormalMode.Down = true;
        }

        protected void SetGanttChartPaintMode()
        {
            evMainFlow.PaintMode = NxPaintMode.GanttChart;
            evOnErrorFlow.PaintMode = NxPaintMode.GanttChart;
            evFinallyFlow.PaintMode = NxPaintMode.GanttChart;
            biGanttChartMode.Down = true;
        }

        protected void SetSchedulerPaintMode()
        {
            evMainFlow.PaintMode = NxPaintMode.Scheduler;
            evOnErrorFlow.PaintMode = NxPaintMode.Scheduler;
            evFinallyFlow.PaintMode = NxPaintMode.Scheduler;
            biSchedulerMode.Down = true;
        }

        private void biGanttChartMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetGanttChartPaintMode();
        }

        private void biSchedulerMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetSchedulerPaintMode();
        }

        /// <summary>
        /// Opens the options editor on the timing options; when it is accepted, the new unit and
        /// step are copied to all three views. Double-clicking any scale strip also lands here.
        /// </summary>
        protected void EditTimeScale()
        {
            if (CxEtl.Etl.Options.Edit(CxEtl.Etl.Options.TimingOptions))
                SetTimeScaleToView();
        }

        /// <summary>
        /// Goes through each flow's EtlView, so SetControlsForEtl must have bound the views first;
        /// InitEtl and Open call it after that binding.
        /// </summary>
        protected void SetTimeScaleToView()
        {
            CxEtl.Etl.MainEtlFlow.EtlView.TimeScaleUnit = CxEtl.Etl.Options.TimingOptions.TimeScaleUnitEn;
            CxEtl.Etl.MainEtlFlow.EtlView.TimeScaleStep = CxEtl.Etl.Options.TimingOptions.TimeScaleStepInt;
            CxEtl.Etl.OnErrorEtlFlow.EtlView.TimeScaleUnit = CxEtl.Etl.Options.TimingOptions.TimeScaleUnitEn;
            CxEtl.Etl.OnErrorEtlFlow.EtlView.TimeScaleStep = CxEtl.Etl.Options.TimingOptions.TimeScaleStepInt;
            CxEtl.Etl.FinallyEtlFlow.EtlView.TimeScaleUnit = CxEtl.Etl.Options.TimingOptions.TimeScaleUnitEn;
            CxEtl.Etl.FinallyEtlFlow.EtlView.TimeScaleStep = CxEtl.Etl.Options.TimingOptions.TimeScaleStepInt;
        }

        private void pnFlowScale_DoubleClick(object sender, EventArgs e)
        {
            EditTimeScale();
        }

        private void biFileUploadEtlFiles_ItemClick(object sender, ItemClickEventArgs e)
        {
            UploadEtlFiles();
        }

        /// <summary>
        /// Changes must be saved or discarded and the default server connection must pass its check
        /// before any files are transferred. Download below follows the same rules.
        /// </summary>
        protected void UploadEtlFiles()
        {
            if (AskForSave() && CxServer.CheckConnection(CxGlobalOptionsDefinition.GlobalOptions.Connection, ConfigureEtlConnection))
            {
                using (new CxBaseForm.CxWaitCursor())
                {
                    CxEtl.Etl.UploadEtlFiles(CxGlobalOptionsDefinition.GlobalOptions.Connection, null);
                }
            }
        }
        
        protected void DownloadEtlFiles()
        {
            if (AskForSave() && CxServer.CheckConnection(CxGlobalOptionsDefinition.GlobalOptions.Connection, ConfigureEtlConnection))
            {
                using (new CxBaseForm.CxWaitCursor())
                {
                    CxEtl.Etl.DownloadEtlFiles(CxGlobalOptionsDefinition.GlobalOptions.Connection, null);
                }
            }
        }
        private void biFileOpenRemote_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenRemoteFile();
        }

        /// <summary>
        /// The connection is checked before the save prompt, then the remote open dialog is shown
        /// for the default connection.
        /// </summary>
        protected void OpenRemoteFile()
        {
            if (CxServer.CheckConnection(CxGlobalOptionsDefinition.GlobalOptions.Connection, ConfigureEtlConnection) && AskForSave())
            {
                string fileName = "";
                if (CxOpenRemoteFileForm.ShowOpenFileDialog(ref fileName, "ETL files (*.etlx;*.etl)|*.etlx;*.etl|All files (*.*)|*.*", "etlx", "Open Remote ETL File",
                                      CxGlobalOptionsDefinition.GlobalOptions.Connection, false, false, "Using GS ETLFlowDesigner_3_8.htm"))
                    OpenRemote(fileName, CxGlobalOptionsDefinition.GlobalOptions.Connection);
            }
        }
        
        /// <summary>
        /// Callback for CheckConnection. It succeeds only when the options dialog is accepted and a
        /// default connection is then set.
        /// </summary>
        protected bool ConfigureEtlConnection()
        {
            return CxGlobalOptionsDefinition.GlobalOptions.Edit() && CxGlobalOptionsDefinition.GlobalOptions.Connection != null;
        }

        private void biFileSaveAsRemote_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEtlAs(false);
        }

        private void biFileDownloadEtlFiles_ItemClick(object sender, ItemClickEventArgs e)
        {
            DownloadEtlFiles();
        }
	}
}
