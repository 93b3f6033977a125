/*
 * Drives the log viewer's main form against an EtlServer fixture shared by the class. Rows go
 * straight into the log and task tables through CxDb2; Open registers a server connection and
 * creates the form; each test clicks bar items, focuses grid rows and answers dialogs, then reads
 * the grids or queries the tables. Errors the program would show are collected in m_Errors through
 * Application.ThreadException, and Close asserts that the list is empty, so a test that expects an
 * error must clear it first. Dialogs that need several clicks use Later, which runs steps from a
 * WinForms timer while the dialog's modal loop is running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DalvoTra.EtlFlowDesigner;
using DalvoTra.EtlLogViewer;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>
	/// The log viewer's main form, created as Main creates it behind the licence check, against rows put into the
	/// stand-in server's repository; its menu items are clicked and its dialogs answered as a user would.
	/// </summary>
	public class ViewerTests : IClassFixture<EtlServer>
	{
		readonly EtlServer m_Server;
		readonly CxServerConnectionDefinition m_Connection;
		/// <summary>
		/// Filled by OnThreadException while a viewer is open, and checked and cleared by the
		/// tests.
		/// </summary>
		readonly List<Exception> m_Errors = new List<Exception>();

		public ViewerTests(EtlServer server)
		{
			m_Server = server;
			m_Connection = server.Connection();
		}

		#region Helpers
		/// <summary>Sets what Main sets before it creates the main form: the command-line arguments (none).</summary>
		class ViewerMain : CxViewerMainForm
		{
			/// <summary>
			/// m_Args is a static field of CxViewerMainForm; this subclass gives the test access to
			/// it.
			/// </summary>
			public static void SetArgs(params string[] args) { m_Args = args; }
		}

		/// <summary>A control or component of a form, as its designer part names it.</summary>
		static T Get<T>(object form, string name)
		{
			// Walks from the form's own type up through its base types, using DeclaredOnly at each
			// level. That finds a private field declared in a base class, which GetField on the
			// derived type would not return.
			for (Type type = form.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (field != null) return (T)field.GetValue(form);
			}
			throw new ArgumentException(name);
		}

		/// <summary>
		/// Depth-first, yielding each control before its children.
		/// </summary>
		static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				yield return control;
				foreach (Control child in AllControls(control))
					yield return child;
			}
		}

		static GridView View(CxViewerMainForm viewer, string name) { return Get<GridView>(viewer, name); }

		static void Select(CxViewerMainForm viewer, string tabControl, string tabPage)
		{
			// DoEvents lets the handlers for the tab change run before the grids are read.
			Get<TabControl>(viewer, tabControl).SelectedTab = Get<TabPage>(viewer, tabPage);
			Application.DoEvents();
		}

		/// <summary>Clicks a menu or toolbar item as a user would.</summary>
		static void Click(CxViewerMainForm viewer, string item)
		{
			BarItem barItem = Get<BarItem>(viewer, item);
			// PerformClick does nothing on a disabled ToolStripItem, so this check turns a silent
			// no-op into a clear failure.
			Assert.True(barItem.Enabled, item + " is disabled");
			ToolStripItem toolItem = (ToolStripItem)typeof(BarItemLink).GetField("m_ToolItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(barItem.Links[0]);
			toolItem.PerformClick();
			Application.DoEvents();
		}

		static void ClickButton(Form form, string button)
		{
			Get<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// Answers the modal dialogs that open while the result is not disposed. Each is first activated as a window
		/// manager would activate it (Xvfb has none, and without one Mono raises no Activated): the program's forms keep
		/// CxUtils.CurrentForm from their first activation and put the previous one back when they close.
		/// </summary>
		static IDisposable Dialogs(Action<Form> handler)
		{
			return Harness.OnModal(form =>
			{
				// Only a CxBaseForm whose m_FirstActivate is still set gets OnActivated invoked,
				// once, before the handler runs.
				if (form is CxBaseForm && Get<bool>(form, "m_FirstActivate"))
					typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
				handler(form);
			});
		}

		/// <summary>
		/// Runs the steps on later turns of the message loop, one at a time, as a user's successive clicks: a step may
		/// open a dialog of its own, which the modal handler then answers. An exception from a step goes where Windows
		/// Forms sends one from a click handler, to the program's exception handler.
		/// </summary>
		static void Later(params Action[] steps)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			// The timer is stopped while a step runs, so a step that opens a modal dialog holds
			// back the next step until that dialog closes; the next step comes 50 ms after that.
			timer.Interval = 50;
			int next = 0;
			timer.Tick += delegate
			{
				timer.Stop();
				// With three steps, ticks one to three run them and the fourth tick disposes the
				// timer.
				if (next == steps.Length) { timer.Dispose(); return; }
				try { steps[next++](); }
				catch (Exception e) { Application.OnThreadException(e); }
				timer.Start();
			};
			timer.Start();
		}

		/// <summary>Focuses the row of a grid whose column holds the value, as a click on it would.</summary>
		static DataRow Focus(CxViewerMainForm viewer, string view, string column, object value)
		{
			GridView gridView = View(viewer, view);
			// Values are compared as strings, so an int id matches the column's value whatever its
			// type; the first matching row wins.
			for (int i = 0; i < gridView.RowCount; i++)
				if (gridView.GetDataRow(i)[column].ToString() == value.ToString())
				{
					gridView.FocusedRowHandle = i;
					Application.DoEvents();
					return gridView.GetDataRow(i);
				}
			throw new Exception(value + " is not in " + view);
		}

		static List<string> Values(CxViewerMainForm viewer, string view, string column)
		{
			List<string> values = new List<string>();
			GridView gridView = View(viewer, view);
			for (int i = 0; i < gridView.RowCount; i++)
				values.Add(gridView.GetDataRow(i)[column].ToString());
			return values;
		}

		DataTable Query(string sql, params object[] values)
		{
			DataTable table = new DataTable();
			CxDb2.FillTable(m_Connection, table, sql, values);
			return table;
		}

		/// <summary>
		/// One id taken from the server's id generator.
		/// </summary>
		int NewId() { return CxDb2.GetIds(m_Connection, 1)[0]; }

		int InsertRun(string name, DateTime start, object end, string success, object taskLogId = null, string preventRun = null)
		{
			int id = NewId();
			// error_desc is set only for a failed run, as "Failed at " plus the name, which the
			// properties test reads back.
			CxDb2.Execute(m_Connection, "insert into rta_etl_log (etl_id, etl_name, time_start, time_end, success_flg, prevent_run_flg, task_log_id, error_desc) values (?, ?, ?, ?, ?, ?, ?, ?)",
				id, name, start, end, success, preventRun, taskLogId, success == "N" ? "Failed at " + name : null);
			return id;
		}

		int InsertAction(int etlId, string name, DateTime start, DateTime end)
		{
			int id = NewId();
			CxDb2.Execute(m_Connection, "insert into rta_action_log (action_id, action_name, time_start, time_end, action_type, success_flg, etl_id) values (?, ?, ?, ?, ?, ?, ?)",
				id, name, start, end, "SQL", "Y", etlId);
			return id;
		}

		void InsertTask(string name, string commandLine, params string[] moments)
		{
			// Every task gets the same schedule text; each moment becomes a rta_task_schedule row
			// with its own id.
			CxDb2.Execute(m_Connection, "insert into rta_task (task_name, task_desc, ignore, etl_file, sched_desc, sched_def_text, last_updated) values (?, ?, ?, ?, ?, ?, ?)",
				name, "Task " + name, "", commandLine, "Run every day at 18:00:00", "", DateTime.Now);
			foreach (string moment in moments)
				CxDb2.Execute(m_Connection, "insert into rta_task_schedule (task_sched_id, task_name, ignore, description) values (?, ?, ?, ?)",
					NewId(), name, "", moment);
		}

		int InsertTaskLog(string task, DateTime start, object end)
		{
			int id = NewId();
			CxDb2.Execute(m_Connection, "insert into rta_task_log (task_log_id, task_name, time_start, time_end, exit_code) values (?, ?, ?, ?, ?)",
				id, task, start, end, end == null ? null : (object)0);
			return id;
		}

		/// <summary>
		/// The viewer's settings as a user has them: the stand-in server among the server connections and named in the
		/// options. Then the main form as Main creates it after a successful validation, shown; the errors the
		/// program's exception handler would show are collected.
		/// </summary>
		CxViewerMainForm Open(string port = null)
		{
			CxServerConnectionDefinition connection = m_Server.Connection("Stand-in");
			if (port != null) connection.Port = port;
			CxConnectionList connections = CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection];
			// Any earlier connection with that name is removed first, so repeated opens leave a
			// single entry.
			CxAbstractConnectionDefinition old = connections.FindConnectionByName("Stand-in");
			if (old != null) connections.ConnectionList.Remove(old);
			connections.Add(connection);
			CxViewerOptionsDefinition.Options.ConnectionName = "Stand-in";

			ViewerMain.SetArgs();
			// Added before the form is created, so errors from its constructor and first load are
			// collected too; it is removed when the form is disposed.
			Application.ThreadException += OnThreadException;
			CxViewerMainForm viewer = new CxViewerMainForm();
			viewer.Disposed += delegate { Application.ThreadException -= OnThreadException; };
			CxUtils.MainForm = viewer;
			CxUtils.CurrentForm = viewer;
			viewer.Show();
			Application.DoEvents();
			return viewer;
		}

		void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			// Stores the exception that CxUtils.GetOriginalException returns for it; the tests
			// match these by message.
			m_Errors.Add(CxUtils.GetOriginalException(e.Exception));
		}

		void Close(CxViewerMainForm viewer)
		{
			viewer.Close();
			viewer.Dispose();
			CxUtils.MainForm = null;
			CxUtils.CurrentForm = null;
			// Checked last, so the form is gone and the statics are cleared even when this
			// assertion fails.
			Assert.Empty(m_Errors);
		}
		#endregion

		#region The Logs tab, properties, refresh, polling, options, save, task log, designer, help
		[Fact]
		public void LogsTabListsRecentRunsWithDurationAndSuccessTheFocusedRunsActionsAndTheirSteps()
		{
			// The run three hours back has to be listed and the one forty days back must not be.
			DateTime start = DateTime.Now.AddHours(-3);
			int etlId = InsertRun("Nightly load", start, start.AddMinutes(90), "Y");
			InsertRun("Old load", DateTime.Now.AddDays(-40), DateTime.Now.AddDays(-40).AddMinutes(5), "Y");
			InsertAction(etlId, "Load customers", start, start.AddMinutes(30));
			int actionId = InsertAction(etlId, "Load orders", start.AddMinutes(30), start.AddMinutes(90));
			CxDb2.Execute(m_Connection, "insert into rta_step_log (step_id, step_name, object_name, rows_succeed, rows_failed, time_start, time_end, success_flg, action_id) values (?, ?, ?, ?, ?, ?, ?, ?, ?)",
				NewId(), "Insert", "ORDERS", 120, 3, start.AddMinutes(30), start.AddMinutes(40), "N", actionId);

			CxViewerMainForm viewer = Open();
			Select(viewer, "tcMain", "tpLogs");
			Assert.Contains("Nightly load", Values(viewer, "gvEtls", "ETL_NAME"));
			Assert.DoesNotContain("Old load", Values(viewer, "gvEtls", "ETL_NAME"));
			DataRow run = Focus(viewer, "gvEtls", "ETL_ID", etlId);
			// F_DUR__DURATION is in days: 90 minutes is 0.0625 days, and times 24 times 60 that
			// gives back 90, compared to one decimal place.
			Assert.Equal(90.0, Convert.ToDouble(run["F_DUR__DURATION"]) * 24 * 60, 1);
			Assert.Equal("Y", run["SUCCESS_FLG"].ToString());
			// "Load orders" starts 30 minutes after "Load customers" and is listed first.
			Assert.Equal(new[] { "Load orders", "Load customers" }, Values(viewer, "gvActions", "ACTION_NAME"));
			// Row 1 is "Load customers", which ran 30 minutes.
			Assert.Equal("30 min 0 sec", CxUtils.ConvertTimeToString(View(viewer, "gvActions").GetDataRow(1)["F_DUR__DURATION"]));

			Focus(viewer, "gvActions", "ACTION_ID", actionId);
			// The first click shows the bottom panel with the focused action's steps, and the
			// second click hides it.
			Click(viewer, "biLogShowSteps");
			Assert.True(Get<Panel>(viewer, "pnBottom").Visible);
			Assert.Equal(new[] { "ORDERS" }, Values(viewer, "gvSteps", "OBJECT_NAME"));
			Assert.Equal("3", Values(viewer, "gvSteps", "ROWS_FAILED")[0]);
			Click(viewer, "biLogShowSteps");
			Assert.False(Get<Panel>(viewer, "pnBottom").Visible);
			Close(viewer);
		}

		[Fact]
		public void PropertiesOfARunShowItsFieldsReadOnlyMoveToTheNextRowAndCopy()
		{
			DateTime start = DateTime.Now.AddHours(-2);
			int first = InsertRun("Props first", start, start.AddMinutes(1), "Y");
			int second = InsertRun("Props second", start.AddMinutes(5), start.AddMinutes(6), "N");

			CxViewerMainForm viewer = Open();
			Select(viewer, "tcMain", "tpLogs");
			// "Props second" is focused, so the properties form opens on it; after btPrev, "Props
			// first" is shown as well.
			Focus(viewer, "gvEtls", "ETL_ID", second);
			List<string> shown = new List<string>();
			string copied = null, error = null;
			// Starts true and is AND-ed with every box's ReadOnly, so a single editable box makes
			// it false.
			bool readOnly = true;
			using (Dialogs(form =>
			{
				foreach (Control control in form.Controls.Find("pnProps", true)[0].Controls)
					if (control is TextBox)
					{
						shown.Add(control.Text);
						readOnly &= ((TextBox)control).ReadOnly;
					}
				error = Get<RichTextBox>(form, "rtError_Desc").Text;
				ClickButton(form, "btCopy");
				// Read right after btCopy, so the clipboard has to hold that run's fields and its
				// error text.
				copied = (string)Clipboard.GetDataObject().GetData(DataFormats.Text);
				ClickButton(form, "btPrev");
				foreach (Control control in form.Controls.Find("pnProps", true)[0].Controls)
					if (control is TextBox) shown.Add(control.Text);
				Harness.Close(form, DialogResult.Cancel);
			}))
				Click(viewer, "biLogEtlRunProperties");
			Assert.Contains("Props second", shown);
			Assert.Contains("Props first", shown);
			Assert.True(readOnly);
			Assert.Equal("Failed at Props second", error);
			Assert.Contains("Props second", copied);
			Assert.Contains("Failed at Props second", copied);
			Close(viewer);
		}

		[Fact]
		public void RefreshShowsANewRunAndPollingRunsTheTimerAtTheOptionsInterval()
		{
			CxViewerMainForm viewer = Open();
			Select(viewer, "tcMain", "tpLogs");
			// Inserted after the form has loaded, with no end and no success flag, so it appears
			// only after a refresh.
			InsertRun("Arrived later", DateTime.Now.AddMinutes(-1), null, null);
			Assert.DoesNotContain("Arrived later", Values(viewer, "gvEtls", "ETL_NAME"));
			Click(viewer, "biLogRefresh");
			Assert.Contains("Arrived later", Values(viewer, "gvEtls", "ETL_NAME"));

			System.Windows.Forms.Timer timer = Get<System.Windows.Forms.Timer>(viewer, "tmRefresh");
			Click(viewer, "biLogStartPolling");
			Assert.True(timer.Enabled);
			// The polling timer runs at the options' interval in milliseconds.
			Assert.Equal(CxViewerOptionsDefinition.Options.TimeoutInMs, timer.Interval);
			// The start item stays disabled while polling runs.
			Assert.False(Get<BarItem>(viewer, "biLogStartPolling").Enabled);
			Click(viewer, "biLogStopPolling");
			Assert.False(timer.Enabled);
			Close(viewer);
		}

		[Fact]
		public void OptionsAreEditedAndKeptInTheViewersSettingsFile()
		{
			CxViewerMainForm viewer = Open();
			string title = null;
			using (Dialogs(form =>
			{
				title = form.Text;
				Get<NumericUpDown>(form, "edTimeout").Value = 25;
				Get<NumericUpDown>(form, "edDeepnessStr").Value = 7;
				Get<CheckBox>(form, "cbShowSplashStr").Checked = false;
				ClickButton(form, "btOk");
			}))
				Click(viewer, "biLogOptions");
			Close(viewer);
			Assert.NotNull(title);

			// A fresh definition restored from the settings file shows that the values were saved,
			// not just held in memory.
			CxViewerOptionsDefinition read = new CxViewerOptionsDefinition();
			read.Restore();
			Assert.Equal("Stand-in", read.ConnectionName);
			Assert.Equal("25", read.Timeout);
			Assert.Equal(7, read.Deepness);
			Assert.False(read.ShowSplash);
			// Writes fixed values back and saves them, so later tests do not start with the ones
			// set here.
			CxViewerOptionsDefinition.Options.Timeout = "10";
			CxViewerOptionsDefinition.Options.DeepnessStr = "30";
			CxViewerOptionsDefinition.Options.ShowSplashStr = "True";
			CxViewerOptionsDefinition.Options.Save();
		}

		[Fact]
		public void SaveLogAsWritesTheRunsActionsAndStepsAsXml()
		{
			DateTime start = DateTime.Now.AddHours(-1);
			int etlId = InsertRun("Saved run", start, start.AddMinutes(2), "Y");
			InsertAction(etlId, "Saved action", start, start.AddMinutes(1));
			string file = Harness.TempFile("logs.xml");

			CxViewerMainForm viewer = Open();
			Select(viewer, "tcMain", "tpLogs");
			Focus(viewer, "gvEtls", "ETL_ID", etlId);
			using (Dialogs(form =>
			{
				// The save dialog's file name box is its editable DropDown combo, and the Save
				// button is found with & markers removed.
				foreach (Control control in AllControls(form))
					if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
						control.Text = file;
				foreach (Control control in AllControls(form))
					if (control is Button && control.Text.Replace("&", "") == "Save")
						((Button)control).PerformClick();
			}))
				Click(viewer, "biFileSaveLogAs");
			Close(viewer);

			XmlDocument document = new XmlDocument();
			document.Load(file);
			// Under the root, the etls and actions sections each hold ROWDATA/ROW elements with
			// the grid's columns as children.
			Assert.NotNull(document.SelectSingleNode("/*/etls/ROWDATA/ROW[ETL_NAME='Saved run']"));
			Assert.NotNull(document.SelectSingleNode("/*/actions/ROWDATA/ROW[ACTION_NAME='Saved action']"));
		}

		[Fact]
		public void ShowEtlLogOfATaskInstanceFiltersTheRunsOnItsTaskUntilTheFilterIsCleared()
		{
			InsertTask("Filtered task", "load.etlx");
			int taskLogId = InsertTaskLog("Filtered task", DateTime.Now.AddMinutes(-30), DateTime.Now.AddMinutes(-20));
			// This run carries the task log id, which links it to the instance; the second run has
			// none and must be filtered out.
			int etlId = InsertRun("Run of the task", DateTime.Now.AddMinutes(-30), DateTime.Now.AddMinutes(-20), "Y", taskLogId);
			InsertRun("Run of no task", DateTime.Now.AddMinutes(-10), DateTime.Now.AddMinutes(-9), "Y");

			CxViewerMainForm viewer = Open();
			Focus(viewer, "gvEtlTasks", "TASK_NAME", "Filtered task");
			Select(viewer, "tcDetail", "tpTaskLogs");
			Focus(viewer, "gvTaskLog", "TASK_LOG_ID", taskLogId);
			Click(viewer, "biShowEtlLog");
			// Showing the instance's log switches to the Logs tab, lists only its runs and puts
			// the current row on that run.
			Assert.Same(Get<TabPage>(viewer, "tpLogs"), Get<TabControl>(viewer, "tcMain").SelectedTab);
			Assert.Equal(new[] { "Run of the task" }, Values(viewer, "gvEtls", "ETL_NAME"));
			Assert.Equal(etlId.ToString(), CxUtils.GetGridCurrentColumnValue(Get<DevExpress.XtraGrid.GridControl>(viewer, "gdEtls"), "ETL_ID"));

			// Unchecking the filter box brings the other runs back.
			Get<CheckBox>(viewer, "cbTaskFilter").Checked = false;
			Application.DoEvents();
			Assert.Contains("Run of no task", Values(viewer, "gvEtls", "ETL_NAME"));
			Close(viewer);
		}

		[Fact]
		public void TheDesignerItemStartsEtlFlowDesignerFromTheSameFolder()
		{
			CxViewerMainForm viewer = Open();
			HashSet<int> before = new HashSet<int>();
			// Snapshot of pids; afterwards any new process whose command line names
			// EtlFlowDesigner.exe counts as started, and it is killed.
			foreach (Process process in Process.GetProcesses()) before.Add(process.Id);
			Click(viewer, "biFileEtlFlowDesigner");
			Close(viewer);

			Process started = null;
			foreach (Process process in Process.GetProcesses())
				if (!before.Contains(process.Id) && File.Exists("/proc/" + process.Id + "/cmdline") &&
					File.ReadAllText("/proc/" + process.Id + "/cmdline").Contains("EtlFlowDesigner.exe"))
					started = process;
			Assert.NotNull(started);
			started.Kill();
		}

		[Fact]
		public void HelpAboutShowsTheAboutBox()
		{
			CxViewerMainForm viewer = Open();
			string about = null;
			using (Dialogs(form => { about = form.GetType().Name; Harness.Close(form, DialogResult.OK); }))
				Click(viewer, "biHelpAbout");
			Assert.Equal("CxViewerAboutForm", about);
			// Help is clicked with no dialog expected; Close then checks that no error reached
			// m_Errors.
			Click(viewer, "biHelpHelp");
			Close(viewer);
		}

		[Fact]
		public void AnUnreachableRepositoryOffersTheOptionsAndLeavesTheGridsEmpty()
		{
			List<string> shown = new List<string>();
			CxViewerMainForm viewer;
			// Every dialog is cancelled. With port 1 the repository cannot be reached while the
			// form loads, and the options dialog is offered.
			using (Dialogs(form => { shown.Add(form.GetType().Name); Harness.Close(form, DialogResult.Cancel); }))
			{
				viewer = Open("1");
				Select(viewer, "tcMain", "tpLogs");
			}
			Assert.Contains("CxViewerOptionsDialog", shown);
			Assert.Equal(0, View(viewer, "gvEtls").RowCount);
			Assert.Equal(0, View(viewer, "gvEtlTasks").RowCount);
			Close(viewer);
		}
		#endregion

		#region Tasks, start now, stop, close an instance or a run
		/// <summary>Answers the task dialog: name, command line and two launch moments, then OK.</summary>
		static Action<Form> TaskDialog(string name, string commandLine, List<string> forms)
		{
			// The list dialog gets name, description and command line filled in. Its later steps
			// select tpMain, click Add twice and then OK, and each Add opens a launch moment
			// dialog that the second branch answers with OK through Later.
			return form =>
			{
				forms.Add(form.GetType().Name);
				if (form is CxSchedulerLaunchMomentListDialog)
				{
					Get<TextBox>(form, "edTASK_NAME").Text = name;
					Get<TextBox>(form, "edTASK_DESC").Text = "Loads " + name;
					Get<TextBox>(form, "edETL_FILE").Text = commandLine;
					Later(() => Get<TabControl>(form, "tcMain").SelectedTab = Get<TabPage>(form, "tpMain"),
						() => ClickButton(form, "btAddLaunchMoment"), () => ClickButton(form, "btAddLaunchMoment"), () => ClickButton(form, "btOk"));
				}
				else if (form is CxAbstractLaunchMomentDialog)
					Later(() => ClickButton(form, "btOk"));
				else
					Harness.Close(form, DialogResult.Cancel);
			};
		}

		[Fact]
		public void InsertedTaskWithTwoLaunchMomentsIsSavedAndReadBackForUpdate()
		{
			CxViewerMainForm viewer = Open();
			List<string> forms = new List<string>();
			using (Dialogs(TaskDialog("Inserted task", "daily.etlx", forms)))
				Click(viewer, "biInsert");
			// The launch moment dialogs have to have opened while the task was inserted.
			Assert.Contains("CxSchedulerLaunchMomentDialog", forms);
			Assert.Equal(1, Query("select * from rta_task where task_name = ?", "Inserted task").Rows.Count);
			Assert.Equal(2, Query("select * from rta_task_schedule where task_name = ?", "Inserted task").Rows.Count);
			// Each of the two moments has to have at least one definition row, giving two distinct
			// schedule ids.
			Assert.Equal(2, Query("select distinct d.task_sched_id from rta_task_schedule_def d join rta_task_schedule s on s.task_sched_id = d.task_sched_id where s.task_name = ?", "Inserted task").Rows.Count);

			Focus(viewer, "gvEtlTasks", "TASK_NAME", "Inserted task");
			// ETL_FILE is read from the same grid row index as the task name.
			Assert.Equal("daily.etlx", Values(viewer, "gvEtlTasks", "ETL_FILE")[Values(viewer, "gvEtlTasks", "TASK_NAME").IndexOf("Inserted task")]);
			Assert.Equal(2, View(viewer, "gvLaunchMoments").RowCount);

			int moments = -1;
			using (Dialogs(form =>
			{
				// The update dialog has to show both moments read back from the server.
				moments = Get<GridView>(form, "vwMoments").RowCount;
				Get<TextBox>(form, "edTASK_DESC").Text = "Changed";
				Later(() => ClickButton(form, "btOk"));
			}))
				Click(viewer, "biUpdate");
			Assert.Equal(2, moments);
			Assert.Equal("Changed", Query("select task_desc from rta_task where task_name = ?", "Inserted task").Rows[0][0].ToString());
			// Still two schedule rows after the update, so saving does not duplicate the moments.
			Assert.Equal(2, Query("select * from rta_task_schedule where task_name = ?", "Inserted task").Rows.Count);
			Close(viewer);
		}

		[Fact]
		public void ATaskNameAlreadyUsedIsRefused()
		{
			InsertTask("Existing task", "load.etlx");
			CxViewerMainForm viewer = Open();
			List<string> forms = new List<string>();
			using (Dialogs(form =>
			{
				if (form is CxSchedulerLaunchMomentListDialog)
				{
					Get<TextBox>(form, "edTASK_NAME").Text = "Existing task";
					Get<TextBox>(form, "edETL_FILE").Text = "other.etlx";
					// After OK, the last step records whether the dialog is still visible and then
					// cancels it.
					Later(() => Get<TabControl>(form, "tcMain").SelectedTab = Get<TabPage>(form, "tpMain"),
						() => ClickButton(form, "btAddLaunchMoment"), () => ClickButton(form, "btOk"),
						() => { forms.Add(form.Visible ? "still open" : "closed"); Harness.Close(form, DialogResult.Cancel); });
				}
				else if (form is CxAbstractLaunchMomentDialog)
					ClickButton(form, "btOk");
				else
					Harness.Close(form, DialogResult.Cancel);
			}))
				Click(viewer, "biInsert");
			Assert.Contains("still open", forms);
			// The refusal arrives as exactly one exception through the thread exception handler;
			// it is cleared so that Close passes.
			Exception error = Assert.Single(m_Errors);
			Assert.Contains("Task with name <Existing task> already exists", error.Message);
			m_Errors.Clear();
			// The existing task's command line is unchanged, so nothing was written over it.
			Assert.Equal("load.etlx", Query("select etl_file from rta_task where task_name = ?", "Existing task").Rows[0][0].ToString());
			Close(viewer);
		}

		[Fact]
		public void DeletingATaskWithLogsIsRefusedAndATaskWithoutLogsIsDeleted()
		{
			InsertTask("Task with logs", "a.etlx", "Every day at 18:00");
			InsertTaskLog("Task with logs", DateTime.Now.AddMinutes(-5), DateTime.Now);
			InsertTask("Task without logs", "b.etlx", "Every day at 19:00");
			CxViewerMainForm viewer = Open();

			Focus(viewer, "gvEtlTasks", "TASK_NAME", "Task with logs");
			// The confirmation is answered with OK.
			using (Dialogs(form => Harness.Close(form, DialogResult.OK)))
				Click(viewer, "biDelete");
			Exception error = Assert.Single(m_Errors);
			Assert.Contains("Disable it instead", error.Message);
			m_Errors.Clear();
			Assert.Equal(1, Query("select * from rta_task where task_name = ?", "Task with logs").Rows.Count);

			Focus(viewer, "gvEtlTasks", "TASK_NAME", "Task without logs");
			using (Dialogs(form => Harness.Close(form, DialogResult.OK)))
				Click(viewer, "biDelete");
			Assert.Equal(0, Query("select * from rta_task where task_name = ?", "Task without logs").Rows.Count);
			// The task's schedule rows are deleted along with it.
			Assert.Equal(0, Query("select * from rta_task_schedule where task_name = ?", "Task without logs").Rows.Count);
			Assert.DoesNotContain("Task without logs", Values(viewer, "gvEtlTasks", "TASK_NAME"));
			Close(viewer);
		}

		[Fact]
		public void StartTaskImmediatelyShowsTheNewInstanceInTheTaskLog()
		{
			InsertTask("Started task", "start.etlx");
			CxViewerMainForm viewer = Open();
			Focus(viewer, "gvEtlTasks", "TASK_NAME", "Started task");
			string message = null;
			using (Dialogs(form => { message = form.Text; Harness.Close(form, DialogResult.OK); }))
				Click(viewer, "biStartTaskImmediate");
			Assert.Equal("Task Instance Starting", message);
			// The task had no log rows before the start, so the single row is the new instance.
			Assert.Equal(1, View(viewer, "gvTaskLog").RowCount);
			Assert.Equal("Started task", Values(viewer, "gvTaskLog", "TASK_NAME")[0]);
			Close(viewer);
		}

		[Fact]
		public void StopTaskSendsTheInstanceAndItsSoftlyFlagToTheServer()
		{
			InsertTask("Running etl", "run.etlx");
			// Both instances are open (no end), so both can be stopped.
			int softly = InsertTaskLog("Running etl", DateTime.Now.AddMinutes(-5), null);
			InsertTask("Running command", "backup.sh");
			int immediately = InsertTaskLog("Running command", DateTime.Now.AddMinutes(-5), null);
			CxViewerMainForm viewer = Open();
			Select(viewer, "tcDetail", "tpTaskLogs");

			bool softEnabled = false;
			Focus(viewer, "gvEtlTasks", "TASK_NAME", "Running etl");
			Focus(viewer, "gvTaskLog", "TASK_LOG_ID", softly);
			using (Dialogs(form =>
			{
				if (form is CxStopTaskForm)
				{
					// For the first task the soft option has to be both offered and preselected.
					softEnabled = Get<RadioButton>(form, "rbStopSoft").Enabled && Get<RadioButton>(form, "rbStopSoft").Checked;
					Later(() => ClickButton(form, "btStop"));
				}
				else Harness.Close(form, DialogResult.OK);
			}))
				Click(viewer, "biStopTask");
			Assert.True(softEnabled);
			Assert.Equal("Stopped softly", Query("select error_message from rta_task_log where task_log_id = ?", softly).Rows[0][0].ToString());

			Focus(viewer, "gvEtlTasks", "TASK_NAME", "Running command");
			Focus(viewer, "gvTaskLog", "TASK_LOG_ID", immediately);
			using (Dialogs(form =>
			{
				if (form is CxStopTaskForm)
				{
					// For the second task the soft option is expected to be disabled.
					softEnabled = Get<RadioButton>(form, "rbStopSoft").Enabled;
					Later(() => ClickButton(form, "btStop"));
				}
				else Harness.Close(form, DialogResult.OK);
			}))
				Click(viewer, "biStopTask");
			Assert.False(softEnabled);
			// The message recorded on the instance tells an immediate stop from a soft one.
			Assert.Equal("Stopped", Query("select error_message from rta_task_log where task_log_id = ?", immediately).Rows[0][0].ToString());
			Close(viewer);
		}

		[Fact]
		public void CloseTaskInstanceEndsTheOpenInstanceAfterConfirmation()
		{
			InsertTask("Hanging task", "hang.etlx");
			int taskLogId = InsertTaskLog("Hanging task", DateTime.Now.AddMinutes(-5), null);
			CxViewerMainForm viewer = Open();
			Select(viewer, "tcDetail", "tpTaskLogs");
			Focus(viewer, "gvEtlTasks", "TASK_NAME", "Hanging task");
			Focus(viewer, "gvTaskLog", "TASK_LOG_ID", taskLogId);
			using (Dialogs(form => Harness.Close(form, DialogResult.OK)))
				Click(viewer, "biCloseTaskInstance");
			DataRow row = Query("select time_end, error_message from rta_task_log where task_log_id = ?", taskLogId).Rows[0];
			// Closing fills in the end time and records the manual close message.
			Assert.NotEqual(DBNull.Value, row["TIME_END"]);
			Assert.Equal("Task instance was closed manually", row["ERROR_MESSAGE"].ToString());
			Close(viewer);
		}

		[Fact]
		public void ClearEtlPreventFlagAndCloseEtlUpdateTheRunsRow()
		{
			DateTime start = DateTime.Now.AddMinutes(-50);
			// A failed run with its prevent flag set to "Y".
			int prevented = InsertRun("Prevented run", start, start.AddMinutes(1), "N", null, "Y");
			int endless = InsertRun("Endless run", start, null, null);
			CxViewerMainForm viewer = Open();
			Select(viewer, "tcMain", "tpLogs");

			Focus(viewer, "gvEtls", "ETL_ID", prevented);
			Click(viewer, "biClearPreventFlag");
			// After the click the prevent flag is null.
			Assert.Equal(DBNull.Value, Query("select prevent_run_flg from rta_etl_log where etl_id = ?", prevented).Rows[0][0]);

			Focus(viewer, "gvEtls", "ETL_ID", endless);
			using (Dialogs(form => Harness.Close(form, DialogResult.OK)))
				Click(viewer, "biCloseEtl");
			DataRow row = Query("select * from rta_etl_log where etl_id = ?", endless).Rows[0];
			Assert.NotEqual(DBNull.Value, row["TIME_END"]);
			Assert.Equal("N", row["SUCCESS_FLG"].ToString());
			// Closing a run by hand marks it failed and sets its prevent flag.
			Assert.Equal("Y", row["PREVENT_RUN_FLG"].ToString());
			Assert.Equal("ETL was closed manually", row["ERROR_DESC"].ToString());
			Close(viewer);
		}

		[Fact]
		public void ScheduleTabListsTasksWithTheirLaunchMomentsAndTaskLogs()
		{
			InsertTask("Listed task", "listed.etlx", "Every day at 06:00", "Every Monday at 07:00");
			InsertTaskLog("Listed task", DateTime.Now.AddHours(-1), DateTime.Now.AddMinutes(-50));
			CxViewerMainForm viewer = Open();
			Assert.Contains("Listed task", Values(viewer, "gvEtlTasks", "TASK_NAME"));
			DataRow task = Focus(viewer, "gvEtlTasks", "TASK_NAME", "Listed task");
			Assert.Equal("listed.etlx", task["ETL_FILE"].ToString());
			// "Success" follows from the task's only log row, which has an end and therefore exit
			// code 0.
			Assert.Equal("Success", task["LAST_RUN_RESULT"].ToString());
			List<string> moments = Values(viewer, "gvLaunchMoments", "DESCRIPTION");
			Assert.Equal(2, moments.Count);
			Assert.Contains("Every day at 06:00", moments);
			Assert.Contains("Every Monday at 07:00", moments);
			Assert.Equal(new[] { "Listed task" }, Values(viewer, "gvTaskLog", "TASK_NAME"));
			Close(viewer);
		}
		#endregion

		#region Refresh after a click on the focused task, the options' required fields
		[Fact]
		public void RefreshAfterClickingTheFocusedTaskRowKeepsTheTasksInTheGrid()
		{
			InsertTask("Clicked task", "a.etlx");
			InsertTask("Other task", "b.etlx");
			CxViewerMainForm viewer = Open();
			Focus(viewer, "gvEtlTasks", "TASK_NAME", "Clicked task");
			DevExpress.XtraGrid.GridControl grid = Get<DevExpress.XtraGrid.GridControl>(viewer, "gdEtlTasks");
			// The rectangle of the grid's current cell; a left press and release 5 pixels inside
			// it, sent through DataGridView's protected handlers, act as a user's click on the
			// focused row.
			System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.CurrentCellAddress.X, grid.CurrentCellAddress.Y, true);
			MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
			foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
				typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { mouse });
			Click(viewer, "biLogRefresh");
			Assert.Contains("Clicked task", Values(viewer, "gvEtlTasks", "TASK_NAME"));
			Assert.Contains("Other task", Values(viewer, "gvEtlTasks", "TASK_NAME"));
			Close(viewer);
		}

		[Fact]
		public void OptionsWithNoConnectionAreRefusedAndTheDialogStaysOpen()
		{
			CxViewerMainForm viewer = Open();
			bool open = false;
			using (Dialogs(form =>
			{
				// Index -1 leaves no connection chosen.
				Get<DevExpress.XtraEditors.ComboBox>(form, "cbConnectionName").SelectedIndex = -1;
				// OK is clicked first, then the next step records whether the dialog stayed
				// visible and cancels it.
				Later(() => ClickButton(form, "btOk"), () => { open = form.Visible; Harness.Close(form, DialogResult.Cancel); });
			}))
				Click(viewer, "biLogOptions");
			Assert.True(open);
			// Exactly one error has to have been raised, about the empty field; it is cleared so
			// that Close passes.
			Assert.Contains("could not be empty", Assert.Single(m_Errors).Message);
			m_Errors.Clear();
			Close(viewer);
		}
		#endregion
	}
}
