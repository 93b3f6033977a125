/*
 * Connects the viewer's menus, grids, tabs and buttons to form-level operations, and most handlers
 * simply forward to a shared method such as RefreshData, EditLogRow, EditTask or SetControlState.
 * Each grid's focus change and sort end go through a per-grid On...FocusedRowChanged method. That
 * method returns early while m_InRefresh is set, so reloads done by the code itself don't start
 * nested loads. Focusing an ETL run reloads its actions, focusing an action reloads its steps when
 * steps are shown, and focusing a scheduled task reloads its schedule and task log. Task insert,
 * edit, delete, start, stop and close go through CxSchedulerLaunchMomentListDefinition or direct
 * database calls, and end with RefreshData when something changed. Two nested helpers follow the
 * using pattern: one shows a wait cursor with a status-bar message, and one suspends the form's
 * timer.
 */
namespace DalvoTra.EtlLogViewer
{
  using System;
  using System.Data;
  using DevExpress.Utils;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Base;
  using DevExpress.XtraGrid.Views.Base.ViewInfo;
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraGrid.Views.Grid.ViewInfo;
  using DalvoTra.EtlFlowDesigner;

  public partial class CxViewerMainForm : CxBaseForm
  {
    /// <summary>
    /// Static, so every instance of the form shares it; DoValidate hands it to CxUtils.DoValidate.
    /// </summary>
    protected static bool m_BypassRegistration = false;
		static protected bool m_Disposed = true;

    #region GridViewStatus

		/// <summary>
		/// Builds the grid's status text in one of three forms. With no rows it gives "No " +
		/// caption + "s". With rows but no selection it gives the count. Otherwise it gives the
		/// 1-based focused position; for example, caption "Action", 12 rows and focused handle 4
		/// give "5 of 12 Action(s)".
		/// </summary>
		protected string GetGridViewStatus(DevExpress.XtraGrid.Views.Grid.GridView gridView, string caption)
    {
      int rowsCount = gridView.RowCount;
      if (rowsCount == 0) return "No " + caption + "s";
      else if (gridView.SelectedRowsCount == 0) return rowsCount + " " + caption + "(s)";
      else return (gridView.FocusedRowHandle+1) + " of " + rowsCount + " " + caption + "(s)";
    }

    #endregion

    #region File Menu
		private void miFileFlowDesigner_Click(object sender, System.EventArgs e)
		{
			// The classic menu item and the bar item below both launch the same sibling
			// application by its family name.
			DalvoTra.EtlFlowDesigner.CxUtils.LaunchFamilyMember("EtlFlowDesigner");
		}

		private void biFileSaveLogAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            Save();
		}

    private void biFileEtlFlowDesigner_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DalvoTra.EtlFlowDesigner.CxUtils.LaunchFamilyMember("EtlFlowDesigner");
		}

		private void biFileExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      Close();
		}
    #endregion

    #region Log Menu
		private void biLogProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The Log menu item and the drop-down button both open the same log dialog.
			EditLog();
		}

    private void biLogRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			RefreshData();
            // The flag is consumed in tcMain_SelectedIndexChanged, which refreshes once more on
            // the next tab switch and then clears it.
            m_DefferedRefresh = true; // for gvActions have to refresh data only when tpLogs is active
		}

		private void biLogStartPolling_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Turns polling on and refreshes at once, so fresh data shows without waiting for the
			// first polling cycle.
			SetPolling(true);
			RefreshData();
		}

		private void biLogStopPolling_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetPolling(false);
		}

    private void biLogShowSteps_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // ToggleShowSteps flips the option first, so the check below reads the new value; when steps
      // are turned off, this handler loads nothing.
      ToggleShowSteps();
      if (CxViewerOptionsDefinition.Options.ShowSteps)
  			LoadSteps();
    }

		private void biLogOptions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      EditOptions();
		}
    #endregion

    #region Other Menus
		private void biHelpAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The about dialog is shown modally and disposed by the using block when it closes.
			using (CxViewerAboutForm dialog = new CxViewerAboutForm())
			{
				dialog.ShowDialog();
			}
		}
      
		private void biLogEtlRunProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      // The three properties items differ only in which grid's current row EditLogRow opens.
      EditLogRow(this.gdEtls);
    }

		private void biLogActionProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      EditLogRow(this.gdActions);
		}

		private void biLogStepProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      EditLogRow(this.gdSteps);
		}
    #endregion

    #region Process BarManager
		private void bmMain_EndCustomization(object sender, System.EventArgs e)
		{
			// Stores the toolbar layout under the application's registry root plus "\bmMain" each
			// time the user finishes customizing the bars.
			DalvoTra.EtlFlowDesigner.CxUtils.SaveToolBarsPosition(this.bmMain, GetAppRootPathInRegistry()+"\\bmMain");
		}
    #endregion

    #region Process Open Log button
		private void biLogPropertiesDropDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			EditLog();
		}
    #endregion

    protected void SetBarItemHandlers()
    {
      // Only the item links of the first bar are passed to the overload.
      SetBarItemHandlers(bmMain.Bars[0].ItemLinks);
    }

    protected override string GetFormTopic()
    {
      // The help topic depends on the active main tab, and any other tab yields an empty topic.
      if (tcMain.SelectedTab == tpSchedule) return "Using GS ETLLogViewer_2_1.htm"; // Scheduler with Task Log
      else if (tcMain.SelectedTab == tpLogs) return "Using GS ETLLogViewer_3_1.htm";
      else return "";
    }

    private void biHelpHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      ShowHelp();
    }

    #region EtlRuns panel processing
    private void gdEtls_DoubleClick(object sender, System.EventArgs e)
    {
      // The sender is cast to GridControl, so this handler expects to be attached to grid controls
      // only.
      EditLogRow((DevExpress.XtraGrid.GridControl)sender);
    }

    private void gdEtls_Enter(object sender, System.EventArgs e)
    {
      SetControlState();
    }

    private void gdEtls_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Only the Enter key opens the row; other keys pass through untouched.
      if (e.KeyChar == '\r') // Enter
      EditLogRow((DevExpress.XtraGrid.GridControl)sender);
    }

    protected void gvEtlsOnFocusedRowChanged()
    {
      // Returns during RefreshData or ShowEtlLogForTask, which set m_InRefresh, so focus moves
      // made by the code don't trigger a second load of actions.
      if (m_InRefresh) return;
      // The focused action id is saved before the actions are reloaded for the newly focused run,
      // and then written back to CurrentActionId.
      string currentActionId = CurrentActionId;
      m_ActionHolder.DisconnectGrid(); // we do not want to retrieve steps filled in gvActions_FocusedRowChanged event for another reason. It changes CurrentActionId special value 0!.
      LoadActions();
      CurrentActionId = currentActionId;
      SetControlState();
    }

		private void gvEtls_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
		  gvEtlsOnFocusedRowChanged();
    }
    #endregion

    #region GdActions panel processing
    protected void gvActionsOnFocusedRowChanged()
    {
      // Same reentry guard as for runs: no state update and no step load while a refresh is
      // running.
      if (m_InRefresh)
        return;
      SetControlState();
      // Steps for the focused action load only when the ShowSteps option is on.
      if (CxViewerOptionsDefinition.Options.ShowSteps)
        LoadSteps();
    }

    private void gvActions_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
		  gvActionsOnFocusedRowChanged();
		}
    #endregion

    #region GdSteps panel processing
		protected void gvStepsOnFocusedRowChanged()
    {
      // Step focus affects only command state, because no further grid depends on it.
      if (!m_InRefresh)
			  SetControlState();
		}

		private void gvSteps_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
		  gvStepsOnFocusedRowChanged();
    }
    #endregion

    #region Duration columns processing
    /// <summary>
    /// Paints only the given duration column. The raw cell value is formatted by
    /// CxUtils.ConvertTimeToString, then the background and text are drawn with the cell's own
    /// style. Cells of other columns are left to the grid's default drawing.
    /// </summary>
    protected void RedrawDuration(DevExpress.XtraGrid.Columns.GridColumn durationColumn, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
    {
      if (e.Column == durationColumn)
      {
        string durationToPrint = DalvoTra.EtlFlowDesigner.CxUtils.ConvertTimeToString(e.CellValue);
        e.Style.FillRectangle(e.Graphics, e.Bounds);
        e.Style.DrawString(e.Graphics, durationToPrint, e.Bounds);
        // Marks the cell as drawn, so the grid skips its default drawing of the unformatted value.
        e.Handled = true;
      }
    }

		private void gvEtls_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
      // Each grid passes its own duration column, so one drawing routine serves all three.
      RedrawDuration(gcEtlDuration, e);
    }

	  private void gvActions_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
      RedrawDuration(gcActionDuration, e);
    }

    private void gvSteps_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
      RedrawDuration(gcStepDuration, e);
    }
    #endregion

    #region EtlTaskSchedule/TaskLog panel processing
    protected void gvEtlTaskOnChangeFocusedRow()
    {
      // Returns while a refresh is running; otherwise both detail holders are disconnected before
      // the schedule and task log are reloaded for the focused task.
      if (m_InRefresh)
        return;
      m_TaskLogHolder.DisconnectGrid();
      m_TaskScheduleHolder.DisconnectGrid();
      LoadEtlTaskSchedule();
      LoadEtlTaskLog();
      SetControlState();
    }

		private void gvEtlTasks_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
      gvEtlTaskOnChangeFocusedRow();
		}
    #endregion

		private void tcMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
      // The wait cursor covers the focus change and any refresh that was put off until the tab
      // switch.
      using (new CxWaitCursor())
      {
        // focus the main grid
        if (tcMain.SelectedTab == tpSchedule)
          gdEtlTasks.Focus();
        else
          gdEtls.Focus();
        // Menu enablement is set for the new tab before a possible refresh runs.
        SetEditControlState();
        // A refresh requested while another tab was shown runs here once, and the flag is cleared
        // whether or not it ran.
        if (m_DefferedRefresh)
          RefreshData();
        m_DefferedRefresh = false;
        // Every tab switch unchecks the task filter; if it was checked,
        // cbTaskFilter_CheckedChanged hides the info panel and removes the TASK_NAME filter from
        // gvEtls.
        cbTaskFilter.Checked = false;
        SetControlState();
      }
    }

    protected void SetEditControlState()
    {
      // Here the Edit menu's items are enabled only on the schedule tab, and the two
      // log-properties items only on the other tabs.
      bool bScheduleTab = tcMain.SelectedTab == tpSchedule;
      BarItem item;
      foreach (BarItemLink link in biEdit.ItemLinks)
      {
        item = link.Item;
        item.Enabled =  bScheduleTab;
      }
      biLogProperties.Enabled =  !bScheduleTab;
      biLogPropertiesDropDown.Enabled =  !bScheduleTab;
      SetControlState();
    }

    /// <summary>
    /// Applies one fixed set of view options and removes the filter on the named column;
    /// SetGridColumnFilter applies the other set and a filter.
    /// </summary>
    protected void ClearGridColumnFilter(DevExpress.XtraGrid.Views.Grid.GridView gridView, string fieldName)
    {
      gridView.ViewOptions = (DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)10380;
	    DalvoTra.EtlFlowDesigner.CxAbstractGridFilter.ClearGridColumnFilter(gridView, fieldName);
    }

    protected void SetGridColumnFilter(DevExpress.XtraGrid.Views.Grid.GridView gridView, string fieldName, string filterRelation, string fieldValue)
    {
      gridView.ViewOptions = (DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)10372;
      // The filter string has the form [field] relation 'value'; for example, "TASK_NAME", "=",
      // "Load1" gives [TASK_NAME] = 'Load1', with the value placed inside the single quotes as
      // given.
      gridView.Columns[fieldName].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(DevExpress.XtraGrid.Columns.ColumnFilterType.Value, null, string.Format("[{0}] {1} '{2}'", fieldName, filterRelation, fieldValue));
    }

    protected void ShowEtlLogForTask(string taskName, string taskLogId)
    {
      // The tab switch comes first because its handler unchecks cbTaskFilter; checking the box
      // afterwards keeps the filter panel visible.
      tcMain.SelectedTab = tpLogs;
      // Held true from here to the end, so focus events raised by the filtering and refocusing
      // skip their own loads.
      m_InRefresh = true;
      // Clears every filter on gvEtls before the single task-name filter is set.
      DalvoTra.EtlFlowDesigner.CxAbstractGridFilter.ClearGridFilter(gvEtls);
      cbTaskFilter.Checked = true;
      lbFilterInfo.Text = string.Format("The Task Name = '{0}' filter is applied. To remove it, clear check box.", taskName);
      SetGridColumnFilter(gvEtls, "TASK_NAME", "=", taskName);
      // Focus is placed on the run whose TASK_LOG_ID matches before RefreshData reloads the detail
      // grids.
      SetGridRowFocus(gvEtls, "TASK_LOG_ID", taskLogId);
      RefreshData();
      m_InRefresh = false;
    }

    /// <summary>
    /// Picks the grid a task command acts on. A focused task grid or launch-moments grid is
    /// returned as is, and focus on the task log grid maps to the task grid. With nothing focused,
    /// the task grid is returned on the schedule tab and null elsewhere, and on null the insert,
    /// edit and delete commands do nothing.
    /// </summary>
    protected DevExpress.XtraGrid.GridControl GetTaskGridToEdit()
    { // gdEtlTasks - unconditional use; gdTaskLog and gdLaunchMoments - for schedule tab only
      return gdEtlTasks.Focused ? gdEtlTasks : 
              gdLaunchMoments.Focused ? gdLaunchMoments : 
                gdTaskLog.Focused ? gdEtlTasks :
                  tcMain.SelectedTab == tpSchedule ? gdEtlTasks :
                    null;
    }

    private void biInsert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      InsertTask();
    }

    private void biUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      EditTask();
    }

    private void biDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      DeleteTask();
    }

    protected void InsertTask()
    {
      DevExpress.XtraGrid.GridControl grid = GetTaskGridToEdit();
      if (grid == null)
        return;
      DalvoTra.EtlFlowDesigner.CxSchedulerLaunchMomentListDefinition task = new DalvoTra.EtlFlowDesigner.CxSchedulerLaunchMomentListDefinition();
      // A new definition is edited in insert mode with index 0. When it is saved, the grids are
      // refreshed and the task grid is moved to the saved task's name.
      if (task.Edit(CxViewerOptionsDefinition.Options, true, 0))
      {
        RefreshData();
        DalvoTra.EtlFlowDesigner.CxUtils.SetGridCurrentColumnValue(gdEtlTasks, "TASK_NAME", task.TASK_NAME); // may be changed by user
      }
    }

    protected void EditTask()
    {
      DevExpress.XtraGrid.GridControl grid = GetTaskGridToEdit();
      if (grid == null)
        return;
      // Editing needs exactly one selected task; otherwise the command does nothing.
      if (gvEtlTasks.SelectedRowsCount != 1)
      {
        return;
      }
      DalvoTra.EtlFlowDesigner.CxSchedulerLaunchMomentListDefinition task = GetCurrentTaskDefinition();
      if (task == null)
        return;
      // When the launch-moments grid is the target and has a focused data row, that row's
      // task_sched_id is passed to the editor as the index; otherwise -1 is passed.
      DataRow currentRow = (grid == gdLaunchMoments  && gvLaunchMoments.FocusedRowHandle >= 0) ? gvLaunchMoments.GetDataRow(gvLaunchMoments.FocusedRowHandle) : null;
      int currentIndex = currentRow != null ? Convert.ToInt32(currentRow["task_sched_id"]) : -1;
      bool saved = false;
      using (new CxWaitCursor())
      {
        // The dialog runs inside the wait cursor's using block, and the grids reload only when it
        // reports a save.
        saved = task.Edit(CxViewerOptionsDefinition.Options, false, currentIndex);
      }
      if (saved)
        RefreshData();
    }

    protected void DeleteTask()
    {
      DevExpress.XtraGrid.GridControl grid = GetTaskGridToEdit();
      if (grid == null)
        return;
      DalvoTra.EtlFlowDesigner.CxSchedulerLaunchMomentListDefinition task = GetCurrentTaskDefinition();
      if (task == null)
        return;
      string taskName = task.TASK_NAME;
      if (System.Windows.Forms.MessageBox.Show(this, "Delete " + task.TASK_NAME + " task?", "Delete Task", 
                                                System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
      {
        CxServerConnectionDefinition connection = CxViewerOptionsDefinition.Options.Connection;
        // Deletion is refused with ExPlannedException when the task-log count query returns more
        // than 0 for this task name. The exception leaves the handler before anything is deleted
        // or refreshed.
        if (Convert.ToInt32(DalvoTra.EtlFlowDesigner.CxDb2.ExecuteScalar(connection, DalvoTra.EtlFlowDesigner.CxMetadata.GetTaskLogCountQuery(TablePrefix), taskName)) > 0)
          throw new DalvoTra.EtlFlowDesigner.ExPlannedException("Task " + taskName + " has log records. Disable it instead of deleting.");
        using (new CxWaitCursorWithMessage("Deleting task..."))
        {
          // Deletion happens only after the OK confirmation and the log-count check, and is
          // followed by a full refresh.
          task.Delete(CxViewerOptionsDefinition.Options);
        }
        RefreshData();
      }
    }

    protected DalvoTra.EtlFlowDesigner.CxSchedulerLaunchMomentListDefinition GetCurrentTaskDefinition()
    {
      // Returns null unless exactly one task row is selected. Otherwise it returns a new
      // definition filled from that selected row.
      if (gvEtlTasks.SelectedRowsCount != 1)
      {
        return null;
      }
      else
      {
        DataRow row = gvEtlTasks.GetDataRow(gvEtlTasks.GetSelectedRows()[0]);
        DalvoTra.EtlFlowDesigner.CxSchedulerLaunchMomentListDefinition task = new DalvoTra.EtlFlowDesigner.CxSchedulerLaunchMomentListDefinition();
        task.ReadDataRow(row);
        return task;
      }
    }

    private void llShowEtlLog_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      ShowEtlLogForTask(CurrentTaskName, CurrentTaskLogId);
    }

    #region Task Properties Panel
    private void cbTaskFilter_CheckedChanged(object sender, System.EventArgs e)
    {
      // The info panel follows the check box. Unchecking also removes the TASK_NAME filter, while
      // checking adds no filter; ShowEtlLogForTask sets the filter itself.
      pnFilterInfo.Visible = cbTaskFilter.Checked;
      if (!cbTaskFilter.Checked)
        ClearGridColumnFilter(gvEtls, "TASK_NAME");
    }
    #endregion

    private void gdEtlTasks_DoubleClick(object sender, System.EventArgs e)
    {
      EditTask();
    }

    private void gdLaunchMoments_DoubleClick(object sender, System.EventArgs e)
    {
      EditTask();
    }

    protected void gvLaunchMomentsOnFocusedRowChanged()
    {
      // Launch-moment and task-log focus changes only refresh command state, again skipped during
      // a refresh.
      if (!m_InRefresh)
        SetControlState();
    }

		private void gvLaunchMoments_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
		  gvLaunchMomentsOnFocusedRowChanged();
    }

    protected void gvTaskLogOnFocusedRowChanged()
    {
      if (!m_InRefresh)
        SetControlState();
    }

    private void gvTaskLog_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
		  gvTaskLogOnFocusedRowChanged();
    }

    private void tcDetail_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Focus follows the detail tab, so GetTaskGridToEdit, which tests Focused, picks the visible
      // grid.
      if (tcDetail.SelectedTab == tpTaskLogs)
        gdTaskLog.Focus();
      else
        gdLaunchMoments.Focus();
      this.SetControlState();
    }

		private void biShowEtlLog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      ShowEtlLogForTask(CurrentTaskName, CurrentTaskLogId);
		}
    
    private void btStartImmediate_Click(object sender, System.EventArgs e)
    {
      StartTaskImmediate();
    }
    
    protected void StopTask()
    {
      // Passes the task log's current row and the task's ETL_FILE value to the stop form, and
      // refreshes only when that form returns true.
      if (CxStopTaskForm.StopTask(
                          CxViewerOptionsDefinition.Options.Connection,
                          DalvoTra.EtlFlowDesigner.CxUtils.GetGridCurrentDataRow(gdTaskLog), // task log row
                          DalvoTra.EtlFlowDesigner.CxUtils.GetGridCurrentColumnValue(gdEtlTasks, "ETL_FILE") 
          ))
        RefreshData();
    }

    protected void StartTaskImmediate()
    {
      using (new CxWaitCursorWithMessage("Updating task log..."))
      {
        // The start request goes to the server controller by task name, with the name taken from
        // the schedule tab.
        DalvoTra.EtlFlowDesigner.CxServer.GetController(CxViewerOptionsDefinition.Options.Connection).startTaskNow(CurrentTaskName); // from schedule tab
        System.Threading.Thread.Sleep(1000); // let envelope task get the access to database first ...
      }
      // The message says "ETL task" when the task's ETL_FILE is recognised as an ETL file, and
      // "Task" otherwise.
      string messagePrefix = DalvoTra.EtlFlowDesigner.CxUtils.IsEtlFile(DalvoTra.EtlFlowDesigner.CxUtils.GetGridCurrentColumnValue(gdEtlTasks, "ETL_FILE")) ? "ETL task " : "Task ";
      messagePrefix = messagePrefix + "'" + CurrentTaskName + "' started. \nPlease check task log.";
      DalvoTra.EtlFlowDesigner.CxUtils.ShowInfo("Task Instance Starting", messagePrefix);
      RefreshData();
    }

    protected void CloseTaskLog()
    {
      // Asks for OK before closing the task instance by hand; Cancel leaves the log untouched.
      if (System.Windows.Forms.MessageBox.Show(this, "You are going to manually close task instance with Id=" + CurrentTaskLogId + 
        ".\nThis operation is suitable only when task instance is really finished without updating log.\n\nAre you sure to do this now?", "Manual Task Instance Closing", 
        System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
      {
        using (new CxWaitCursorWithMessage("Updating task log..."))
        {
          // The close statement is built for the current task log id and run with the current
          // local time as its parameter.
          CxDb2.Execute(CxViewerOptionsDefinition.Options.Connection, 
                        DalvoTra.EtlFlowDesigner.CxMetadata.GetCloseTaskLogStmt(this.TablePrefix, CurrentTaskLogId),
                        DateTime.Now);
        }
        RefreshData();
      }
    }
    
    private void btStop_Click(object sender, System.EventArgs e)
    {
    }

    private void btCloseTaskLog_Click(object sender, System.EventArgs e)
    {
      CloseTaskLog();
    }

    private void biStartTaskImmediate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      StartTaskImmediate();
    }

    private void biStopTask_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      StopTask();
    }

    private void biCloseTaskInstance_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      CloseTaskLog();
    }

    #region Endless ETL protection
    // Menus
    private void biCloseEtl_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      CloseEtl();
    }

    private void biClearPreventFlag_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      ClearPreventRunFlag();
    }
    #endregion

    #region Set Control State

    /// <summary>
    /// Each grid's GotFocus recomputes command state, because GetTaskGridToEdit and the Edit menu
    /// depend on which grid has focus.
    /// </summary>
    private void gvEtlTasks_GotFocus(object sender, System.EventArgs e)
    {
      SetControlState();
    }

    private void gvTaskLog_GotFocus(object sender, System.EventArgs e)
    {
      SetControlState();
    }

    private void gvLaunchMoments_GotFocus(object sender, System.EventArgs e)
    {
      SetControlState();
    }

    private void gvEtls_GotFocus(object sender, System.EventArgs e)
    {
      SetControlState();
    }

    private void gvActions_GotFocus(object sender, System.EventArgs e)
    {
      SetControlState();
    }

    private void gvSteps_GotFocus(object sender, System.EventArgs e)
    {
      SetControlState();
    }
    #endregion

    

    /// <summary>
    /// The end of a sort reruns the grid's focus-change logic, so dependent grids and command state
    /// match the row now focused.
    /// </summary>
    private void gvEtlTasks_EndSorting(object sender, System.EventArgs e)
    {
      gvEtlTaskOnChangeFocusedRow();
    }

    private void gvTaskLog_EndSorting(object sender, System.EventArgs e)
    {
      gvTaskLogOnFocusedRowChanged();
    }

    private void gvLaunchMoments_EndSorting(object sender, System.EventArgs e)
    {
      gvLaunchMomentsOnFocusedRowChanged();
    }

    private void gvEtls_EndSorting(object sender, System.EventArgs e)
    {
      gvEtlsOnFocusedRowChanged();
    }

    private void gvActions_EndSorting(object sender, System.EventArgs e)
    {
      gvActionsOnFocusedRowChanged();
    }

    private void gvSteps_EndSorting(object sender, System.EventArgs e)
    {
      gvStepsOnFocusedRowChanged();
    }

    #region Registration Processing

    protected bool DoValidate()
    {
      // Passes the static bypass flag and this form to the shared validator.
      return DalvoTra.EtlFlowDesigner.CxUtils.DoValidate(m_BypassRegistration, this);
    }
  
    private void biHelpRegister_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      DalvoTra.EtlFlowDesigner.CxUtils.ShowRegistration();
      // The title is rebuilt after the registration dialog, because demo status and days left may
      // have changed.
      SetAppTitle();
    }


    protected void SetAppTitle()
    {
      // The title is APP_NAME, then a space and the Demo enum name for a demo version, then
      // whatever GetExpirationDaysLeft returns.
      this.Text = APP_NAME + (CxRegistrationForm.IsDemoVersion() ? " " + NxProductType.Demo.ToString() : "") + CxRegistrationForm.GetExpirationDaysLeft();
    }
    #endregion

    /// <summary>
    /// A wait cursor that can also show a message in the status-bar panel and put back the previous
    /// caption when disposed.
    /// </summary>
    protected class CxWaitCursorWithMessage : DalvoTra.EtlFlowDesigner.CxBaseForm.CxWaitCursor
    {
      protected string m_Message;
      public CxWaitCursorWithMessage()
      {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        System.Windows.Forms.Application.DoEvents();
      }
      public CxWaitCursorWithMessage(System.String message)
      {
        // Saves the old caption for Dispose; the parameterless constructor leaves m_Message null,
        // so disposing that form of the cursor restores no caption.
        m_Message = m_StatusBarPanel.Caption;
        m_StatusBarPanel.Caption = message;
        // The first link is invalidated and DoEvents pumps messages, so the new caption paints
        // before the blocking work inside the using block begins.
        if (m_StatusBarPanel.Links.Count > 0)
          m_StatusBarPanel.Links[0].Invalidate();
        System.Windows.Forms.Application.DoEvents();
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        System.Windows.Forms.Application.DoEvents();
      }
      public override void Dispose()
      {
        // Base disposal runs first; the caption is put back only when one was saved.
        base.Dispose();
        if (m_Message != null)
        {
          m_StatusBarPanel.Caption = m_Message;
          System.Windows.Forms.Application.DoEvents();
        }
      }
    }

    /// <summary>
    /// Turns the form's timer off for the duration of a using block: the constructor calls
    /// SetTimerOff and Dispose calls SetTimerOn.
    /// </summary>
    protected class CxTimerState : System.IDisposable // use as: using (new CxTimerState())
    {
      public CxTimerState() { CxViewerMainForm.SetTimerOff(); }
      public void Dispose() { CxViewerMainForm.SetTimerOn(); }
    }
  }
}
