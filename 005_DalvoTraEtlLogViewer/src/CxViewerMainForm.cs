/*
 * Main window of the ETL log viewer, holding six DevExpress grids for ETL runs, actions, steps,
 * tasks, launch moments and task logs. The constructor calls InitializeComponent first, then wraps
 * each grid in its own CxQueryDataHolder and sets up columns: narrow blank-headed image columns,
 * an extra pick-image item and yes/no lookups on six flag columns. It also stores the status bar
 * item and refresh timer in static fields, which any code in the class can reach without a form
 * reference. AlterContents runs the base version and then GridAdjust on each of the six grids.
 * Dispose marks the form as disposed before releasing designer components and calling the base
 * class.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlLogViewer
{
    //
    // Main form class:
    // ----------------
	public partial class CxViewerMainForm : DalvoTra.EtlFlowDesigner.CxBaseForm
	{
        #region Constants ------------------------------------------------------
        //
        // Constants:
        //
        protected const string APP_NAME = "GS ETLLogViewer";
        /// <summary>
        /// Status text for the idle state, plus the default extension and filter for file dialogs.
        /// </summary>
        protected const string APP_STATE_READY = "Ready";
        protected const string DEFAULT_EXT = "xml";
        /// <summary>
        /// The filter alternates display text and pattern, separated by '|', giving two choices:
        /// XML files and all files.
        /// </summary>
        protected const string FILE_FILTER = "XML files (*.xml)|*.xml| All files (*.*)|*.*";
        protected const int MIN_HEIGHT = 70;

        #endregion Constants ---------------------------------------------------

        #region Fields ---------------------------------------------------------
        //
        // Fields:
        //
        protected static BarStaticItem m_StatusBarPanel;
        /// <summary>
        /// Static, so every instance shares these two fields; each constructor call overwrites them
        /// with its own status item and timer, leaving them pointing at the most recently built
        /// form's controls.
        /// </summary>
        protected static System.Windows.Forms.Timer m_tmRefresh;
        /// <summary>
        /// Static like the two fields above, so it is shared by all instances rather than held per
        /// form.
        /// </summary>
        protected static string[] m_Args;
        /// <summary>
        /// Starts empty rather than null, so string operations on it need no null check.
        /// </summary>
        protected string m_LastFileName = "";
        /// <summary>
        /// State flags start with no panel-height adjustment and no refresh in progress, but with a
        /// deferred refresh already pending.
        /// </summary>
        protected bool m_InPanelHeightAdjusting = false;
        protected bool m_DefferedRefresh = true;
        protected bool m_InRefresh = false;
        /// <summary>
        /// One holder per grid, each bound to its grid in the constructor; the pairing is fixed for
        /// the form's lifetime.
        /// </summary>
        protected CxQueryDataHolder m_EtlHolder;
        protected CxQueryDataHolder m_ActionHolder;
        protected CxQueryDataHolder m_StepHolder;
        protected CxQueryDataHolder m_TaskHolder;
        protected CxQueryDataHolder m_TaskScheduleHolder;
        protected CxQueryDataHolder m_TaskLogHolder;
        #endregion Fields ------------------------------------------------------

        #region Designer Controls ----------------------------------------------
        //
        // Windows Form Designer controls:
        //
        protected System.Windows.Forms.ImageList ilToolbar;
        /// <summary>
        /// Designer container; Dispose releases it only when disposing is true and it was actually
        /// created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel pnLeft;
        protected System.Windows.Forms.Panel pnRight;
        /// <summary>
        /// Designer-created timer; the constructor also publishes it through the static
        /// m_tmRefresh.
        /// </summary>
        protected System.Windows.Forms.Timer tmRefresh;
        protected System.Windows.Forms.ImageList ilInstanceState;
        protected DevExpress.XtraBars.BarManager bmMain;
        /// <summary>
        /// Persistent repository that the constructor passes to CxUtils with each of the six yes/no
        /// columns.
        /// </summary>
        protected DevExpress.XtraEditors.Repository.PersistentRepository prMain;
        protected DevExpress.XtraBars.BarDockControl barDockControl1;
        protected DevExpress.XtraBars.BarDockControl barDockControl2;
        protected DevExpress.XtraBars.BarDockControl barDockControl3;
        protected DevExpress.XtraBars.BarDockControl barDockControl4;
        protected DevExpress.XtraBars.Bar tbMainMenu;
        protected DevExpress.XtraBars.Bar bar2;
        protected DevExpress.XtraBars.BarSubItem biFile;
        protected DevExpress.XtraBars.BarSubItem biLog;
        protected DevExpress.XtraBars.BarSubItem biHelp;
        protected DevExpress.XtraBars.BarButtonItem biFileSaveLogAs;
        protected DevExpress.XtraBars.BarButtonItem biFileEtlFlowDesigner;
        protected DevExpress.XtraBars.BarButtonItem biFileExit;
        protected DevExpress.XtraBars.BarButtonItem biLogProperties;
        protected DevExpress.XtraBars.BarButtonItem biLogRefresh;
        protected DevExpress.XtraBars.BarButtonItem biLogStartPolling;
        protected DevExpress.XtraBars.BarButtonItem biLogStopPolling;
        protected DevExpress.XtraBars.BarButtonItem biLogShowSteps;
        protected DevExpress.XtraBars.BarButtonItem biLogOptions;
        protected DevExpress.XtraBars.BarButtonItem biHelpAbout;
        protected DevExpress.XtraBars.BarButtonItem biLogEtlRunProperties;
        protected DevExpress.XtraBars.BarButtonItem biLogActionProperties;
        protected DevExpress.XtraBars.BarButtonItem biLogStepProperties;
        protected DevExpress.XtraBars.PopupMenu pmProperies;
        protected DevExpress.XtraBars.BarButtonItem biLogPropertiesDropDown;
        protected DevExpress.XtraBars.Bar bar1;
        /// <summary>
        /// Status bar item that the constructor publishes through the static m_StatusBarPanel.
        /// </summary>
        protected DevExpress.XtraBars.BarStaticItem biInfo;
        protected DevExpress.XtraBars.BarButtonItem biHelpHelp;
        /// <summary>
        /// Pick-image repository item; the constructor appends one extra entry to its item list.
        /// </summary>
        protected DevExpress.XtraEditors.Repository.RepositoryItemPickImage riPickImage;
        protected DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit riMemoEdit;
        protected System.Windows.Forms.TabControl tcMain;
        protected System.Windows.Forms.TabPage tpSchedule;
        protected System.Windows.Forms.TabPage tpLogs;
        protected System.Windows.Forms.Panel pnMain;
        protected DevExpress.XtraGrid.GridControl gdActions;
        protected System.Windows.Forms.Label lbActions;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvActions;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionSuccessImage;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionId;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionName;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionTimeStart;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionTimeEnd;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionDuration;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionDescription;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionType;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionOemCd;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionSuccessFlg;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionErrorDesc;
        protected DevExpress.XtraGrid.Columns.GridColumn gcActionWarning;
        protected System.Windows.Forms.Panel pnTop;
        protected DevExpress.XtraGrid.GridControl gdEtls;
        protected System.Windows.Forms.Label lbEtls;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvEtls;
        protected DevExpress.XtraGrid.Columns.GridColumn gcSuccessImage;
        protected DevExpress.XtraGrid.Columns.GridColumn gcEtlId;
        protected DevExpress.XtraGrid.Columns.GridColumn gcEtlName;
        protected DevExpress.XtraGrid.Columns.GridColumn gcEtlTimeStart;
        protected DevExpress.XtraGrid.Columns.GridColumn gcEtlTimeEnd;
        protected DevExpress.XtraGrid.Columns.GridColumn gcEtlDuration;
        protected DevExpress.XtraGrid.Columns.GridColumn gcEtlSuccess;
        protected DevExpress.XtraGrid.Columns.GridColumn gcPreventedFromRun;
        protected DevExpress.XtraGrid.Columns.GridColumn gcEtlError;
        protected DevExpress.XtraGrid.Columns.GridColumn gcEtlWarning;
        protected System.Windows.Forms.Panel pnBottom;
        protected DevExpress.XtraGrid.GridControl gdSteps;
        protected System.Windows.Forms.Label lbSteps;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvSteps;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepsSuccessImage;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepId;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepName;
        protected DevExpress.XtraGrid.Columns.GridColumn gcObjectName;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepRowsSucceed;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepRowsFailed;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepTimeStart;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepTimeEnd;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepDuration;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTimeLastUpdated;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepSuccessFlag;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepError;
        protected DevExpress.XtraGrid.Columns.GridColumn gcStepWarning;
        protected System.Windows.Forms.Splitter spEtlsActions;
        protected System.Windows.Forms.Splitter spActionsSteps;
        protected System.Windows.Forms.Splitter spTasksMoments;
        protected System.Windows.Forms.Panel pnEtlTasks;
        protected System.Windows.Forms.Label lbEtlTasks;
        protected DevExpress.XtraGrid.GridControl gdEtlTasks;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvEtlTasks;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskName;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskDesc;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskFileName;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskIgnore;
        protected DevExpress.XtraGrid.Columns.GridColumn gcLastRunTime;
        protected DevExpress.XtraGrid.Columns.GridColumn gcLastResult;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskSchedule;
        protected System.Windows.Forms.Panel pnTopDelimer;
        protected System.Windows.Forms.Panel pnMainDetail;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        protected System.Windows.Forms.TabControl tcDetail;
        protected System.Windows.Forms.TabPage tpLaunchMoments;
        protected DevExpress.XtraGrid.GridControl gdTaskLog;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvTaskLog;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskLogTaskName;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskLogTimeStart;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskLogTimeEnd;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskLogExitCode;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskLogErrorMessage;
        protected DevExpress.XtraBars.BarSubItem biEdit;
        protected DevExpress.XtraBars.BarButtonItem biInsert;
        protected DevExpress.XtraBars.BarButtonItem biUpdate;
        protected DevExpress.XtraBars.BarButtonItem biDelete;
        protected DevExpress.XtraGrid.Columns.GridColumn gcEtlTaskName;
        protected System.Windows.Forms.Panel pnFilterInfo;
        protected System.Windows.Forms.Label lbFilterInfo;
        protected System.Windows.Forms.CheckBox cbTaskFilter;
        protected DevExpress.XtraGrid.Columns.GridColumn gcTaskLogId;
        protected DevExpress.XtraGrid.Columns.GridColumn gcEtlTaskLogId;
        protected System.Windows.Forms.LinkLabel llShowEtlLog;
        protected DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit riMemoEdit1;
        protected DevExpress.XtraGrid.GridControl gdLaunchMoments;
        protected DevExpress.XtraGrid.Columns.GridColumn gcLaunchMomentId;
        protected DevExpress.XtraGrid.Columns.GridColumn gcLaunchMomentName;
        protected DevExpress.XtraGrid.Columns.GridColumn gcLaunchMomentIgnore;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvLaunchMoments;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        protected DevExpress.XtraBars.PopupMenu pmSchedule;
        protected DevExpress.XtraBars.BarButtonItem biShowEtlLog;
        protected DevExpress.XtraBars.BarSubItem biAction;
        protected DevExpress.XtraBars.BarButtonItem biStartTaskImmediate;
        protected DevExpress.XtraBars.BarButtonItem biStopTask;
        protected DevExpress.XtraBars.BarButtonItem biCloseTaskInstance;
        protected DevExpress.XtraBars.BarButtonItem biCloseEtl;
        protected DevExpress.XtraBars.BarButtonItem biClearPreventFlag;
        protected System.Windows.Forms.TabPage tpTaskLogs;
        protected DevExpress.XtraBars.PopupMenu pmLogs;
        private System.Windows.Forms.ImageList ilInstanceStateNew;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riDuration;
        private BarButtonItem biHelpRegister;
        #endregion Designer Controls -------------------------------------------

        // ---------------------------------------------------------------------
        // Constructor:
        // ---------------------------------------------------------------------
        public CxViewerMainForm()
		{
            // Clears the inherited disposed flag before anything else; Dispose sets it back to
            // true.
            m_Disposed = false;

			// Required for Win Form Designer support
			InitializeComponent();

            //
            // Connect Status Bar Panels:
            //
            m_StatusBarPanel = biInfo;
            // Both static references must be assigned after InitializeComponent, because biInfo
            // and tmRefresh are null until the designer code creates them.
            m_tmRefresh = tmRefresh;

            //
            // Create Holders for different data:
            //
            m_EtlHolder = new CxQueryDataHolder(gdEtls);
            // Holders are built after InitializeComponent for the same reason: the grid controls
            // they receive do not exist before it runs.
            m_ActionHolder = new CxQueryDataHolder(gdActions);
            m_StepHolder = new CxQueryDataHolder(gdSteps);

            // The remaining three holders cover the task, launch-moment and task-log grids, so all
            // six grids have a holder.
            m_TaskHolder = new CxQueryDataHolder(gdEtlTasks);
            m_TaskScheduleHolder = new CxQueryDataHolder(gdLaunchMoments);
            m_TaskLogHolder = new CxQueryDataHolder(gdTaskLog);

            //
            // Set .Image fields for Main Form
            //
            SetImageFields();
            //
            // Prepare repository for DXPickImage
            //
            PickImageItems DXPickImage = riPickImage.Properties.Items;
            // Builds one item from the text "Null", a single space and the integer 2, and appends
            // it to the repository item's list. Every column that uses riPickImage sees this
            // entry, because the list belongs to the repository item and not to any one column.
            PickImageItem NullImage = new DevExpress.XtraEditors.Controls.PickImageItem("Null", " ", 2);
            DXPickImage.Add(NullImage);
            // Giving both polling buttons the same group index places them in one check group, so
            // when shown as check buttons only one of start and stop can appear pressed at a time.
            biLogStartPolling.GroupIndex = 1;
            biLogStopPolling.GroupIndex = 1;
            //
            // Set Yes/No fields:
            //
            CxUtils.SetLookupForYesNoField(gcEtlSuccess, prMain);
            // Each flag column is handed, together with prMain, to CxUtils.SetLookupForYesNoField.
            // There are six calls in all, covering flags in the ETL, step, action, task and
            // launch-moment grids.
            CxUtils.SetLookupForYesNoField(gcPreventedFromRun, prMain);
            CxUtils.SetLookupForYesNoField(gcStepSuccessFlag, prMain);
            CxUtils.SetLookupForYesNoField(gcActionSuccessFlg, prMain);
            CxUtils.SetLookupForYesNoField(gcTaskIgnore, prMain);
            CxUtils.SetLookupForYesNoField(gcLaunchMomentIgnore, prMain);
		}

        // ---------------------------------------------------------------------
        // Alter Contents:
        // ---------------------------------------------------------------------
        protected override void AlterContents() 
        {
            // The base version runs first, so the grid adjustments below are applied after, and
            // can override, whatever the base class changes.
            base.AlterContents();
            //
            // Grids
            //
            GridAdjust(gdEtlTasks);
            // GridAdjust is called once for each of the six grids, the same set that received a
            // CxQueryDataHolder in the constructor.
            GridAdjust(gdLaunchMoments); 
            GridAdjust(gdTaskLog);
            GridAdjust(gdEtls);
            GridAdjust(gdActions);
            GridAdjust(gdSteps);
        }//AlterContents()

        // -----------------------------------------------------------------
        // Functions:
        // -----------------------------------------------------------------
        protected void SetImageFields()
        {
            // A single-space caption leaves the header visibly blank while still being non-empty.
            // The width of 15 keeps the column just wide enough for an image. Because the
            // constructor calls this after InitializeComponent, these values replace the
            // designer's settings.
            gcSuccessImage.Caption = " ";
            gcSuccessImage.Width = 15;
            // The same caption and width are repeated for the action and step image columns, so
            // all three grids show identical image columns.
            gcActionSuccessImage.Caption = " ";
            gcActionSuccessImage.Width = 15;
            gcStepsSuccessImage.Caption = " ";
            gcStepsSuccessImage.Width = 15;
        }//SetImageFields

        // ---------------------------------------------------------------------
        // Clean up any resources being used:
        // ---------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The flag is set on every call, whether disposing is true or false, and before any
            // resources are released.
            m_Disposed = true;
            if (disposing && components != null)
                components.Dispose();
            // The base class is disposed last, after this form's own designer components.
            base.Dispose(disposing);
        }//Dispose

    }//class CxViewerMainForm
    // -------------------------------------------------------------------------
}//namespace DalvoTra.EtlLogViewer
