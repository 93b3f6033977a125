/*
 * Runs the log viewer's main form: startup, loading the grids, polling, panel layout, row editing
 * and XML export. There are two grid sets. The logs tab holds ETL runs, their actions and their
 * steps; the schedule tab holds tasks, their launch moments and their task log. Each grid is
 * filled by its holder in the order Open with a CxMetadata query, then ExchangeValues, then
 * FillDxGrid. The Current* property setters move grid focus and reload the child grids, so
 * selecting a parent cascades loads downward. RefreshData sets m_InRefresh so that restoring a
 * saved selection forces those reloads, and SetControlState runs after each load to sync buttons
 * and the status bar.
 */
using System;
using System.Data;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Threading;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Card.ViewInfo;

using EtlTaskScheduler._Base;
using DalvoTra.EtlFlowDesigner;

namespace DalvoTra.EtlLogViewer
{
 public partial class CxViewerMainForm : CxBaseForm
  {
   // The main entry point for the application.
   [STAThread]
   static void Main( string[] args )
    {
     // Stored for the Load handler, which takes the first argument as the connection name.
     m_Args = args;

     // add exception handler for UI thread
     CxExceptionHandler l_ExceptionHandler = new CxExceptionHandler();

     // force Windows Forms to dispatch exceptions that occur on the UI thread to the Application.ThreadException event
     Application.ThreadException += new ThreadExceptionEventHandler(l_ExceptionHandler.OnThreadException);

     // set some console properties
     CxViewerOptionsDefinition.Init();

     Image l_Splash = null;
     // The splash image is read from an embedded resource only when the ShowSplash option is on.
     if(CxViewerOptionsDefinition.Options.ShowSplash) 
      {
       l_Splash = CxUtils.LoadImageFromResource("splash.bmp", Assembly.GetExecutingAssembly(), "DalvoTra.EtlLogViewer");
       CxSplashForm.ShowSplash(l_Splash);
      }

     // The form is created and the message loop started only when DoValidate returns true;
     // otherwise Main just returns.
     if(CxUtils.DoValidate(m_BypassRegistration, null))
      {        
       Form l_Form = new CxViewerMainForm();
       // RefreshData does nothing unless CurrentForm is this form, so this assignment must happen
       // before the form loads data.
       CxUtils.MainForm = l_Form; 
       CxUtils.CurrentForm = (CxBaseForm)l_Form;

       try
        {		 
         l_Form.Show();

         // If m_Disposed is set once Show returns, the splash is not destroyed here and
         // Application.Run is skipped.
         if(!m_Disposed)
          {
           CxSplashForm.Destroy();

           Application.Run(l_Form);
          }
        }
       catch(System.ObjectDisposedException){}
      }
    }

   private void FileExit_Click(object sender, System.EventArgs e)
    {
     this.Close();
    }

   private void CxViewerMainForm_Load(object sender, System.EventArgs e)
    {
     // Relative file paths used later resolve against the documents folder.
     Environment.CurrentDirectory = CxUtils.GetDocumentsFolder();

     // restore tool bars position
     CxUtils.LoadToolBarsPosition(bmMain, GetAppRootPathInRegistry()+@"\bmMain");

     // assign handler field     
     SetBarItemHandlers();

     // The argument overrides the saved connection name before SetAppTitle and RefreshData use it.
     if(m_Args.Length >= 1) CxViewerOptionsDefinition.Options.ConnectionName = m_Args[0];

     SetAppTitle();

     // Layout is restored before RefreshData, so loaded rows land in grids that already have their
     // saved columns and panel sizes.
     RestoreFormPosition();

     AdjustGrids();

     SetControlState();

     SetImageFields();

     RefreshData();

     SetEditControlState();

     gdEtlTasks.Focus();
    }

   private void miLogRefresh_Click(object sender, System.EventArgs e)
    {
     RefreshData();
    }

   private void tbMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
    {
     HandleToolBarButtonClick(sender, e);    
    }

   private void CxViewerMainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {   
     // The timer is stopped first so a tick cannot start a refresh while the layout is being saved
     // and the form torn down.
     SetTimerOff();

     // save tool bars position
     CxUtils.SaveToolBarsPosition(bmMain, GetAppRootPathInRegistry()+@"\bmMain");

     SaveFormPosition();

	 // These are the same grids and panels that AdjustGrids restores on load.
	 SaveDxGridProps(gdEtls);
     SaveDxGridProps(gdActions);
     SaveDxGridProps(gdSteps);
	 SaveDxGridProps(gdEtlTasks);
	 SaveDxGridProps(gdLaunchMoments);
	 SaveDxGridProps(gdTaskLog);
	 SaveControlGeometry(pnEtlTasks);
	 SaveControlGeometry(pnTop);
	 SaveControlGeometry(pnBottom);
    }

   // refresh
   protected void RefreshData()
    { 
     // if current form is not *this* form
     if(CxUtils.CurrentForm != this) return; //----

     // The finally block clears m_InRefresh even when a query throws. Without that, every later
     // setter call would keep forcing reloads.
     try
      {
       using(new CxTimerState())
        {
         m_InRefresh = true;

         // EditOptions is passed as the DxEditConnection delegate; nothing is reloaded when the
         // check returns false.
         if(CxServer.CheckConnection(CxViewerOptionsDefinition.Options.Connection,
                                     new DxEditConnection(EditOptions)))
          {
           // Only the data on the visible tab is reloaded; the other tab keeps its last rows.
           if(tcMain.SelectedTab == tpLogs)
            {
             // Ids are read before the grids are disconnected and reloaded, because reloading
             // replaces the rows the focus points into.
             string l_CurrentEtlId = CurrentEtlId;
             string l_CurrentActionId = CurrentActionId;
             string l_CurrentStepId = CurrentStepId;

             m_EtlHolder.DisconnectGrid();
             m_ActionHolder.DisconnectGrid();
             m_StepHolder.DisconnectGrid();

             LoadEtls();

             // Restored top-down. With m_InRefresh true each setter reloads its child grid even if
             // the id is unchanged, so the child id is then looked up in fresh rows. For example,
             // restoring ETL 42 reloads its actions, and restoring the action then reloads its
             // steps when ShowSteps is on.
             CurrentEtlId = l_CurrentEtlId;
             CurrentActionId = l_CurrentActionId;
             CurrentStepId = l_CurrentStepId;
            }
           else 
            {
             // record scheduler backgroud state
             string l_CurrentTaskName = CurrentTaskName;
             string l_CurrentLaunchMomentId =  CurrentLaunchMomentId;
             string l_CurrentTaskLogId =  CurrentTaskLogId;

             m_TaskHolder.DisconnectGrid();
             m_TaskLogHolder.DisconnectGrid();
             m_TaskScheduleHolder.DisconnectGrid();

             LoadEtlTask();

             // The task name setter reloads both the schedule and the task log before their ids
             // are restored into them.
             CurrentTaskName = l_CurrentTaskName;
             CurrentLaunchMomentId =  l_CurrentLaunchMomentId;
             CurrentTaskLogId =  l_CurrentTaskLogId;
            }
          }
        }
      }
     finally
      {
       m_InRefresh = false;
       SetControlState();
      }
    }

   /// <summary>
   /// Passed to every CxMetadata query and statement builder.
   /// </summary>
   protected string TablePrefix
    {
     get {return CxViewerOptionsDefinition.Options.TablePrefix;}
    }

   protected void AdjustGrids()
    {
     // recalculate panel heights

     pnEtlTasks.Height = this.Height/3;
     // Default heights as fractions of the form: a 600-pixel form gives 200 for the tasks panel
     // and 150 each for top and bottom. The saved geometry restored below may then override them.
     pnTop.Height = this.Height/4;
     pnBottom.Height = this.Height/4;

	 RestoreDxGridProps(gdEtlTasks);
     RestoreDxGridProps(gdEtls);
     RestoreDxGridProps(gdActions);
     RestoreDxGridProps(gdSteps);
	 RestoreDxGridProps(gdEtlTasks);
	 RestoreDxGridProps(gdLaunchMoments);
	 RestoreDxGridProps(gdTaskLog);
	 RestoreControlGeometry(pnEtlTasks);
	 RestoreControlGeometry(pnTop);
	 RestoreControlGeometry(pnBottom);
    }

   protected void GridAdjust(DevExpress.XtraGrid.GridControl grid)
    {
     // Only GridView default views are adjusted; any other view type is left unchanged.
     if(grid.DefaultView is DevExpress.XtraGrid.Views.Grid.GridView)
      {
       DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.DefaultView;
       // some features of the grid
       view.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
       // Flags are OR'ed in, so options already set on the view are kept.
       view.ViewOptions |= ViewOptionsFlags.RowAutoHeight;
       view.ViewOptions |= ViewOptionsFlags.ColumnAutoWidth;
       view.ViewOptions |= ViewOptionsFlags.ShowHorzLines;
       view.ViewOptions |= ViewOptionsFlags.ShowIndicator;
       view.ViewOptions |= ViewOptionsFlags.ShowVertLines;

       view.BehaviorOptions |= BehaviorOptionsFlags.AllowIncrementalSearch;
       view.BehaviorOptions |= BehaviorOptionsFlags.KeepGroupExpandedOnSorting;
       view.BehaviorOptions |= BehaviorOptionsFlags.AllowIncrementalSearch;
       view.BehaviorOptions |= BehaviorOptionsFlags.AutoSelectAllInEditor;
       view.BehaviorOptions |= BehaviorOptionsFlags.AutoMoveRowFocus;

       view.BehaviorOptions |= BehaviorOptionsFlags.FocusLeaveOnTab;
       view.BehaviorOptions |= BehaviorOptionsFlags.SmartVertScrollBar;

       ViewStyle l_Style = grid.Styles["FocusedCell"];
       l_Style.Options = StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseForeColor;
       l_Style.ParentStyleName = "";
       l_Style.Options = 0;

       // The focus rectangle is drawn around the single focused cell.
       view.FocusRectStyle = DrawFocusRectStyle.CellFocus;
      }
    }

   // loads selected ETL task
   protected void LoadEtlTask()
    {
     try
      {
       using(new CxWaitCursorWithMessage("Reading repository data..."))
        {
		 // The current task is saved before reopening. It is restored here only outside a refresh,
		 // because RefreshData restores it itself. Restoring through the setter also reloads the
		 // schedule and the task log.
		 String tmp_TASK_NAME = CurrentTaskName;
         m_TaskHolder.Open(CxMetadata.GetTaskQuery(this.TablePrefix,m_TaskHolder.OrderBy),
                           CxViewerOptionsDefinition.Options);
         m_TaskHolder.ExchangeValues();
         m_TaskHolder.FillDxGrid();
		 if(!m_InRefresh) CurrentTaskName = tmp_TASK_NAME;
        }
      }
     finally
      {
       SetControlState();
      }
    }

   // loads selected task schedule
   protected void LoadEtlTaskSchedule()
    {
     using(new CxWaitCursorWithMessage("Reading task schedule data..."))
      {
       string l_TASK_SCHED_ID = CurrentLaunchMomentId;
       // The schedule is filtered by the current task name. This runs from the CurrentTaskName
       // setter whenever that selection is applied.
       m_TaskScheduleHolder.Open(CxMetadata.GetTaskScheduleQuery(this.TablePrefix,m_TaskScheduleHolder.OrderBy),
                                 CxViewerOptionsDefinition.Options,CurrentTaskName);
       m_TaskScheduleHolder.ExchangeValues();
       m_TaskScheduleHolder.FillDxGrid();
       if(!m_InRefresh) CurrentLaunchMomentId = l_TASK_SCHED_ID;
      }
    }

   // loads selected task log
   protected void LoadEtlTaskLog()
    {
     using(new CxWaitCursorWithMessage("Reading task instance data..."))
      {
       string l_TASK_LOG_ID = CurrentTaskLogId;
       // Only entries newer than now minus Deepness days are read; with Deepness 7, rows from the
       // last seven days by the local clock.
       m_TaskLogHolder.Open(CxMetadata.GetTaskLogQuery(this.TablePrefix,m_TaskLogHolder.OrderBy),
                            CxViewerOptionsDefinition.Options,CurrentTaskName,DateTime.Now.AddDays(-CxViewerOptionsDefinition.Options.Deepness));
       m_TaskLogHolder.ExchangeValues();
       m_TaskLogHolder.FillDxGrid();
       if(!m_InRefresh) CurrentTaskLogId = l_TASK_LOG_ID;
      }
    }

   // loads all top level logs
   protected void LoadEtls()
    {
     try
      {
       using(new CxWaitCursorWithMessage("Reading repository data..."))
        {
         string l_ETL_ID = CurrentEtlId;
         // ETL runs use the same Deepness window as the task log.
         m_EtlHolder.Open(CxMetadata.GetEtlQuery(this.TablePrefix,m_EtlHolder.OrderBy),
                          CxViewerOptionsDefinition.Options, DateTime.Now.AddDays(-CxViewerOptionsDefinition.Options.Deepness));
         m_EtlHolder.ExchangeValues();
         m_EtlHolder.FillDxGrid();
         if(!m_InRefresh) CurrentEtlId = l_ETL_ID;
        }
      }
     finally
      {
       SetControlState();
      }
    }

   // loads all actions from currently selected ETL
   protected void LoadActions()
    {
     try
      {
       using(new CxWaitCursorWithMessage("Reading log data..."))
        {
         // Actions are loaded only when an ETL row is selected and has a non-empty id; otherwise
         // the action holder is cleared.
         if(gvEtls.SelectedRowsCount != 0 && CxUtils.NotEmpty(CurrentEtlId))
          {
		   string l_ACTION_ID = CurrentActionId;
           m_ActionHolder.Open(CxMetadata.GetActionQuery(this.TablePrefix,m_ActionHolder.OrderBy,CurrentEtlId),
                               CxViewerOptionsDefinition.Options);
           m_ActionHolder.ExchangeValues();
           m_ActionHolder.FillDxGrid();
		   if(!m_InRefresh) CurrentActionId = l_ACTION_ID;
          }
         else m_ActionHolder.Clear();
        }
      }
     finally
      {
       SetControlState();
      }
    }

   // loads all steps from currently selected action
   protected void LoadSteps()
    {
     try
      {
       // Steps use a plain wait cursor with no message text.
       using(new CxWaitCursor())
        {
         if(gvActions.SelectedRowsCount != 0 && CxUtils.NotEmpty(CurrentActionId))
          {
		   string l_STEP_ID = CurrentStepId;
           m_StepHolder.Open(CxMetadata.GetStepQuery(this.TablePrefix,m_StepHolder.OrderBy,CurrentActionId),
                             CxViewerOptionsDefinition.Options);
           m_StepHolder.ExchangeValues();
           m_StepHolder.FillDxGrid();
		   if(!m_InRefresh) CurrentStepId = l_STEP_ID;
          }
         else m_StepHolder.Clear();
        }
      }
     finally
      {
       SetControlState();
      }
    }

   private void miLogOptions_Click(object sender, System.EventArgs e)
    {
     // edit options
     EditOptions();
    }

   /// <summary>
   /// The getter reads ETL_ID of the focused row. The setter moves focus and reloads actions only
   /// when the id differs or during a refresh, so assigning the same id outside a refresh does
   /// nothing.
   /// </summary>
   protected string CurrentEtlId
    {
     get {return CxUtils.GetGridCurrentColumnValue(gdEtls,"ETL_ID");}
     set 
      {
       if(m_InRefresh || CxUtils.GetGridCurrentColumnValue(gdEtls,"ETL_ID") != value)
        {
         CxUtils.SetGridCurrentColumnValue(gdEtls,"ETL_ID",value);

         LoadActions(); // <<<< reload on change
        } 
      }
    }

   protected string CurrentActionId
    {
     get {return CxUtils.GetGridCurrentColumnValue(gdActions,"ACTION_ID");}
     set 
      {
	   // Same rule as CurrentEtlId, but steps are reloaded only while ShowSteps is on. The else
	   // branch reloads steps when an unchanged id is empty; LoadSteps then clears the step grid.
	   if(m_InRefresh || CxUtils.GetGridCurrentColumnValue(gdActions,"ACTION_ID") != value)
        { 
         CxUtils.SetGridCurrentColumnValue(gdActions,"ACTION_ID",value); 

         if(CxViewerOptionsDefinition.Options.ShowSteps) LoadSteps(); // <<<< reload on change
        }
	   else if(CxUtils.IsEmpty(value) && CxViewerOptionsDefinition.Options.ShowSteps) LoadSteps();
      }
    }

   /// <summary>
   /// Only moves focus; steps have no child grid to reload.
   /// </summary>
   protected string CurrentStepId
    {
     get {return CxUtils.GetGridCurrentColumnValue(gdSteps,"STEP_ID");}
     set {CxUtils.SetGridCurrentColumnValue(gdSteps,"STEP_ID",value);}
    }

   protected string CurrentTaskName 
    {
     get {return CxUtils.GetGridCurrentColumnValue(gdEtlTasks,"TASK_NAME");}
     set 
      {
       // A change of task reloads the launch moments first, then the task log.
       if(m_InRefresh || CxUtils.GetGridCurrentColumnValue(gdEtlTasks,"TASK_NAME") != value)
        {
         CxUtils.SetGridCurrentColumnValue(gdEtlTasks,"TASK_NAME",value);

         LoadEtlTaskSchedule(); // <<<< reload on change
         LoadEtlTaskLog();
        } 
      }
    }

   protected string CurrentLaunchMomentId 
    {
     get {return CxUtils.GetGridCurrentColumnValue(gdLaunchMoments,"TASK_SCHED_ID");}
     set {CxUtils.SetGridCurrentColumnValue(gdLaunchMoments,"TASK_SCHED_ID",value);}
    }

   protected string CurrentTaskLogId 
    {
     get {return CxUtils.GetGridCurrentColumnValue(gdTaskLog,"TASK_LOG_ID");}
     set {CxUtils.SetGridCurrentColumnValue(gdTaskLog,"TASK_LOG_ID",value);}
    }

   /// <summary>
   /// Returns whatever Options.Edit returns; RefreshData also uses it as the connection-edit
   /// callback.
   /// </summary>
   protected bool EditOptions()
    {
     return CxViewerOptionsDefinition.Options.Edit();
    }   

   // reloads data periodically
   private void tmRefresh_Tick(object sender, System.EventArgs e)
    {
     // refresh data
     RefreshData();
     // flag for deffered refresh
     m_DefferedRefresh = true;
    }

   // stops timer
   protected static void SetTimerOff()
    {
     // The timer is static, so it is shared by every instance of the form; this stops it whatever
     // the Polling option says.
     m_tmRefresh.Enabled = false;
    }

   // starts timer
   protected static void SetTimerOn()
    {
     // The interval is taken from TimeoutInMs on every call. Enabled follows Polling, so this also
     // stops the timer when polling is off.
     m_tmRefresh.Interval = CxViewerOptionsDefinition.Options.TimeoutInMs;
     m_tmRefresh.Enabled = CxViewerOptionsDefinition.Options.Polling;
    }

   /// <summary>
   /// Starting polling also refreshes at once instead of waiting for the first tick; stopping does
   /// not refresh.
   /// </summary>
   private void miLogPollingStart_Click(object sender, System.EventArgs e)
    {
     // set polling mode
     SetPolling(true);
     // refresh data
     RefreshData();
    }

   private void miLogPollingStop_Click(object sender, System.EventArgs e)
    {
     // set polling mode
     SetPolling(false);
    }

   // set polling mode with necesery actions
   protected void SetPolling(bool polling)
    {
     // Polling is stored in the shared options first, because SetTimerOn and SetControlState both
     // read it from there.
     CxViewerOptionsDefinition.Options.Polling = polling;

     SetTimerOn();

     SetControlState();
    }

   // sets up controls state according to application state
   protected void SetControlState()
    {
     bool l_polling = CxViewerOptionsDefinition.Options.Polling;

     // Start and stop are enabled opposite to each other; the border marks which mode is active.
     biLogStartPolling.Enabled = !l_polling;
     biLogStopPolling.Enabled = l_polling;     

     biLogStartPolling.Down = l_polling;
     biLogStartPolling.BorderStyle = l_polling ? BarItemBorderStyle.Lowered : BarItemBorderStyle.NoBorder;
     biLogStopPolling.BorderStyle = l_polling ? BarItemBorderStyle.NoBorder : BarItemBorderStyle.Lowered;


     bool l_showsteps = CxViewerOptionsDefinition.Options.ShowSteps;

     // The steps toggle works only on the logs tab; its pressed state follows ShowSteps.
     biLogShowSteps.Enabled = tcMain.SelectedTab == tpLogs;

     biLogShowSteps.Down = l_showsteps;
     biLogShowSteps.BorderStyle = l_showsteps ? BarItemBorderStyle.Lowered : BarItemBorderStyle.NoBorder;

     pnBottom.Visible = l_showsteps;
     spActionsSteps.Visible = l_showsteps;
     // Focus is moved off the steps grid when it is hidden, so keyboard input does not go to an
     // invisible control.
     if(!l_showsteps && gdSteps.Focused) gdActions.Focus();



     // update clear prevent run flag button state
	 bool tmp_EtlLogFrameIsActive = CxUtils.NotEmpty(CurrentEtlId) && tcMain.SelectedTab == tpLogs;
     // Clearing the flag is offered only on the logs tab with a focused ETL whose PREVENT_RUN_FLG
     // is exactly "Y". Manual close below needs an empty TIME_END, that is, a run with no recorded
     // end.
     biClearPreventFlag.Enabled = tmp_EtlLogFrameIsActive && CxUtils.GetGridCurrentColumnValue(gdEtls,"PREVENT_RUN_FLG") == "Y";

     // update manual close button state
     biCloseEtl.Enabled = tmp_EtlLogFrameIsActive &&
                          CxUtils.IsEmpty(CxUtils.GetGridCurrentColumnValue(gdEtls,"TIME_END"));



     // update scheduler frame;
	 bool tmp_EtlTaskFrameIsActive =  CxUtils.NotEmpty(CurrentTaskName) && tcMain.SelectedTab == tpSchedule;
     // Task instance buttons also require the task log detail tab to be selected.
     bool tmp_EtlTaskLogFrameIsActive =  CxUtils.NotEmpty(CurrentTaskLogId) && tcMain.SelectedTab == tpSchedule && tcDetail.SelectedTab == tpTaskLogs;

     biShowEtlLog.Enabled = tmp_EtlTaskFrameIsActive;
     biStartTaskImmediate.Enabled = tmp_EtlTaskFrameIsActive;
     // Stopping or closing a task instance is allowed only while its TIME_END is empty.
     biStopTask.Enabled = tmp_EtlTaskLogFrameIsActive &&
                              CxUtils.IsEmpty(CxUtils.GetGridCurrentColumnValue(gdTaskLog,"TIME_END"));
     biCloseTaskInstance.Enabled = tmp_EtlTaskLogFrameIsActive &&
                                      CxUtils.IsEmpty(CxUtils.GetGridCurrentColumnValue(gdTaskLog,"TIME_END"));

     // The status text stays unchanged if no grid has focus; the tasks and launch moments grids
     // show the ready state instead of a row count.
     string l_statusBarText  = m_StatusBarPanel.Caption;
     // default set status panel
     if(gdEtls.Focused) l_statusBarText = GetGridViewStatus(gvEtls,"ETL run");
	 else if(gdActions.Focused) l_statusBarText = GetGridViewStatus(gvActions,"action");
     else if(gdSteps.Focused) l_statusBarText = GetGridViewStatus(gvSteps,"step");


	 else if(gdEtlTasks.Focused) l_statusBarText = APP_STATE_READY;
     else if(gdLaunchMoments.Focused) l_statusBarText = APP_STATE_READY;
     else if(gdTaskLog.Focused) l_statusBarText = GetGridViewStatus(gvTaskLog,"task instance");


     m_StatusBarPanel.Caption = l_statusBarText;
    }



   private void miLogShowSteps_Click(object sender, System.EventArgs e)
    {
     // Steps are loaded only when the toggle turns them on; turning them off just hides the panel
     // through SetControlState.
     ToggleShowSteps();

     if(CxViewerOptionsDefinition.Options.ShowSteps) LoadSteps();
    }

   // togles show steps boolean flag
   protected void ToggleShowSteps()
    {
     // Flipped in the shared options, so the setting also gates the CurrentActionId setter and the
     // XML export.
     CxViewerOptionsDefinition.Options.ShowSteps = !CxViewerOptionsDefinition.Options.ShowSteps;

     SetControlState();
    }

   private void Panel_Resize(object sender, System.EventArgs e)
    {
     AdjustPanelHeight();
    }

   // adjust pnTop, pnBottom and pnMain height when any panel height changes
   protected void AdjustPanelHeight()
    {
     // Changing heights here raises Resize again, which calls back into this method. The flag
     // makes those nested calls return at once.
     if(!m_InPanelHeightAdjusting)
      {
       m_InPanelHeightAdjusting = true;

       // Top and bottom panels are kept at MIN_HEIGHT or more.
       if(pnTop.Height <= MIN_HEIGHT) pnTop.Height = MIN_HEIGHT;
       if(pnBottom.Height <= MIN_HEIGHT) pnBottom.Height = MIN_HEIGHT;

       // If pnMain is too short, the deficit is taken from the bottom panel. For example, with
       // MIN_HEIGHT 50 and pnMain 30, l_h is 20, so the bottom panel loses 20, moves down 20, and
       // pnMain becomes 50.
       if(pnMain.Height <= MIN_HEIGHT)
        {
         int l_h = MIN_HEIGHT - pnMain.Height;

         pnBottom.Height = pnBottom.Height - l_h;
         pnMain.Height = MIN_HEIGHT;        
         pnBottom.Top = pnBottom.Top + l_h;
        }

       // Each splitter is kept on the lower edge of the panel above it, and the bottom panel
       // starts at its splitter.
       spEtlsActions.Top = pnTop.Top + pnTop.Height;
       pnTop.Height = spEtlsActions.Top - pnTop.Top;

       spActionsSteps.Top = pnMain.Top + pnMain.Height;
       pnBottom.Top = spActionsSteps.Top;

       m_InPanelHeightAdjusting = false;
      }
    }

   private void miLogEdit_Click(object sender, System.EventArgs e)
    {
     EditLog();
    }
   
   // opens row with double click
   protected void EditLog()
    {
     // The focused grid decides which log is opened; the ETL grid is the fallback when neither
     // steps nor actions have focus.
     if(gdSteps.Focused) EditLogRow(gdSteps);
     else if(gdActions.Focused) EditLogRow(gdActions);
     else EditLogRow(gdEtls);
    }

   // opens row with double click
   protected void EditLogRow(DevExpress.XtraGrid.GridControl dxGrid)
    {
     DevExpress.XtraGrid.Views.Grid.GridView l_View =
      (DevExpress.XtraGrid.Views.Grid.GridView)dxGrid.DefaultView;

     if(dxGrid == null || l_View == null) return;

     // Negative handles mean no data row is focused, for example no focus or a group row.
     if(l_View.FocusedRowHandle < 0) return; //----

     DataRow l_DataRow = l_View.GetDataRow(l_View.FocusedRowHandle);
     if(l_DataRow == null) return; //-----

     CxAbstractRtaLogDefinition l_rtaDefinition = null;
     // The definition type follows the grid. It receives the focused row and a mover built over
     // the same view.
     if(dxGrid == gdEtls) l_rtaDefinition = new CxRtaEtlLogDefinition();
     else if(dxGrid == gdActions) l_rtaDefinition = new CxRtaActionLogDefinition();
     else if(dxGrid == gdSteps) l_rtaDefinition = new CxRtaStepLogDefinition();

     l_rtaDefinition.DataRow = l_DataRow;
     l_rtaDefinition.RowListMover = new CxGridViewMover(l_View);

     l_rtaDefinition.Edit();
    }

   protected DataRow GetGridCurrentDataRow(DevExpress.XtraGrid.GridControl dxGrid)
    {
     // current DataRow
     DataRow l_DataRow = null;

     // obtains current grid record
     DevExpress.XtraGrid.Views.Grid.GridView l_View = GetGridView(dxGrid);

     // Returns null when nothing is selected.
     if(l_View != null && l_View.SelectedRowsCount > 0)
       // retrive current record
       l_DataRow = l_View.GetDataRow(l_View.FocusedRowHandle);

     return l_DataRow;
    }

   protected void SetGridRowFocus(DevExpress.XtraGrid.Views.Grid.GridView gridView,string fieldName, string fieldValue)
    {
     // Focus starts on row 0 and stays there if no row matches. Each row's field is compared by
     // its ToString text, and the first match wins.
     gridView.FocusedRowHandle = 0;
     for(int l_idx = 0;l_idx < gridView.RowCount;l_idx++)
      {
       DataRow DataRow = gridView.GetDataRow(l_idx);
       if(DataRow[fieldName].ToString() == fieldValue)
        {
         gridView.FocusedRowHandle = l_idx;
         break;
        }
      }
    }

   private void btClearPreventFlag_Click(object sender, System.EventArgs e)
    {
     // manually clear prevent_flg
     ClearPreventRunFlag();
    }

   // manually clears prevent_flg
   protected void ClearPreventRunFlag()
    {
     using(new CxWaitCursorWithMessage("Updating log..."))
      {
       // Runs the statement for the focused ETL, then refreshes so the grid and button states show
       // the cleared flag.
       CxDb2.Execute(CxViewerOptionsDefinition.Options.Connection,
                      CxMetadata.GetClearPreventRunFlgStmt(TablePrefix,CurrentEtlId));
      }

     // refresh data
     RefreshData();
    }

   private void btCloseEtl_Click(object sender, System.EventArgs e)
    {
     CloseEtl();
    }

   // manually close ETL - run it with caution!!!
   protected void CloseEtl()
    {
     // Nothing is written unless the user confirms with OK; the current time is passed to the
     // close statement.
     if(MessageBox.Show(this,"You are going to manually close ETL with Id="+CurrentEtlId+
                             ".This operation is suitable only when ETL is really finished without updating log."+
                             "\n\nAre you sure to do this now?","Manual ETL Closing",
                             MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) == DialogResult.OK)
      {
       using(new CxWaitCursorWithMessage("Updating log..."))
        {
         CxDb2.Execute(CxViewerOptionsDefinition.Options.Connection,
                        CxMetadata.GetCloseEtlStmt(TablePrefix,CurrentEtlId),DateTime.Now);
        }

       // refresh data
       RefreshData();  
      }
    }

   private void miHelpAbout_Click(object sender, System.EventArgs e)
    {
     using(CxViewerAboutForm l_Form = new CxViewerAboutForm())
      {
       l_Form.ShowDialog();
      }
    }

   private void miFileSaveAs_Click(object sender, System.EventArgs e)
    {
     Save();
    }

   protected void Save()
    {
	 // The previous file name seeds the dialog; it is replaced only when the dialog returns true.
	 string fileName = m_LastFileName;

     bool l_Result = CxUtils.ShowSaveFileDialog(ref fileName,FILE_FILTER,DEFAULT_EXT,"Save ETL Logs As",new CxHelpHandlerWrapper(this,"Using GS ETLLogViewer_1_4.htm"));

	 if(l_Result)
      {
	   m_LastFileName = fileName;

       using(new CxWaitCursorWithMessage("Saving file "+fileName+"..."))
        {
         SaveLogs(fileName);
        } 
      }   
    }

   protected void SaveLogs(string fileName)
    {
     // create root element
	 XmlDocument l_Document = CxXmlUtils.CreateDocument(DEFAULT_EXT);
     XmlElement l_Root = l_Document.DocumentElement;
     
     // save logs
     if(tcMain.SelectedTab == tpLogs)
      {  // write ETL's
       // The logs tab exports ETL runs and the actions now loaded, plus steps only while ShowSteps
       // is on. The schedule tab exports only the task log.
       XmlElement l_Etls = CxXmlUtils.CreateElement(l_Root,"etls");
       m_EtlHolder.WriteXml(l_Etls);

       XmlElement l_Actions = CxXmlUtils.CreateElement(l_Root,"actions");
       m_ActionHolder.WriteXml(l_Actions);

       if(CxViewerOptionsDefinition.Options.ShowSteps)
        {
         XmlElement l_Steps = CxXmlUtils.CreateElement(l_Root,"steps");
         m_StepHolder.WriteXml(l_Steps);
        }
      }
     else
      {  // save scheduler log
       XmlElement l_SchedulerLog = CxXmlUtils.CreateElement(l_Root,"scheduler_log");
       m_TaskLogHolder.WriteXml(l_SchedulerLog);
      }

     // The document is written only after every section has been added.
     CxXmlUtils.SaveDocument(l_Document,fileName);
    }
  }
}
