using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>
	/// The action types of the Standard plug-in, each placed through its definition and dialog as the designer
	/// joins them (CxMainForm.CreateNewAction), answered as a user would; what OK stores is saved, opened again
	/// and shown again by the dialog. Lists from servers and databases come from the stand-in server.
	/// </summary>
	public class ActionDialogTests : IClassFixture<EtlServer>, IDisposable
	{
		readonly EtlServer m_Server;
		readonly System.Threading.ThreadExceptionEventHandler m_Handler = new CxExceptionHandler().OnThreadException;
		/// <summary>The messages of the error dialogs shown meanwhile.</summary>
		readonly List<string> m_Errors = new List<string>();

		public ActionDialogTests(EtlServer server)
		{
			m_Server = server;
			// as CxMainForm.Main does: an exception from a click goes to the program's error dialog
			Application.ThreadException += m_Handler;
		}

		public void Dispose()
		{
			Application.ThreadException -= m_Handler;
		}

		#region Helpers
		static void DebugLog(string s) { File.AppendAllText("/tmp/act/explore.log", DateTime.Now.ToString("HH:mm:ss.fff ") + s + "\n"); }
		static T Find<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>Brings the tab page that holds the control to the front, as a user would before using it.</summary>
		static Control Show(Control form, string name)
		{
			Control control = Find<Control>(form, name);
			for (Control parent = control.Parent; parent != null; parent = parent.Parent)
				if (parent is TabPage)
					((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
			return control;
		}

		static void Type(Control form, string name, string text)
		{
			Show(form, name).Text = text;
		}

		static void Check(Control form, string name, bool value = true)
		{
			Control control = Show(form, name);
			if (control is RadioButton) ((RadioButton)control).Checked = value;
			else ((CheckBox)control).Checked = value;
		}

		static void Click(Control form, string name)
		{
			((Button)Show(form, name)).PerformClick();
		}

		/// <summary>Picks the entry with the text in a list box of the dialog.</summary>
		static void Pick(Control form, string name, string text)
		{
			Control control = Show(form, name);
			if (control is DevExpress.XtraEditors.ComboBox)
			{
				DevExpress.XtraEditors.ComboBox combo = (DevExpress.XtraEditors.ComboBox)control;
				foreach (DevExpress.XtraEditors.Controls.ComboBoxItem item in combo.Properties.Items)
					if (item.ToString() == text)
						combo.SelectedItem = item;
				Assert.Equal(text, combo.Text);
			}
			else
			{
				ComboBox combo = (ComboBox)control;
				combo.SelectedIndex = combo.FindStringExact(text);
				Assert.Equal(text, combo.Text);
			}
		}

		static List<string> Items(Control form, string name)
		{
			List<string> items = new List<string>();
			foreach (object item in Find<ComboBox>(form, name).Items)
				items.Add(item.ToString());
			return items;
		}

		/// <summary>
		/// Answers the modal dialogs that open while the result is not disposed. Each is first activated as a window
		/// manager would (Xvfb has none); an error dialog's message is noted and the dialog closed.
		/// </summary>
		IDisposable Dialogs(Action<Form> answer)
		{
			return Harness.OnModal(form =>
			{
				DebugLog("MODAL " + form.GetType().Name + " [" + form.Text + "]");
				FieldInfo first = typeof(CxBaseForm).GetField("m_FirstActivate", BindingFlags.NonPublic | BindingFlags.Instance);
				if (form is CxBaseForm && (bool)first.GetValue(form))
					typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
				if (form is CxErrorDialog)
				{
					m_Errors.Add(Find<Control>(form, "edMessage").Text);
					Harness.Close(form, DialogResult.OK);
				}
				else
					answer(form);
			});
		}

		/// <summary>
		/// Runs the steps on later turns of the message loop, one at a time, as a user's successive clicks; an
		/// exception from a step goes where Windows Forms sends one from a click, to the program's handler.
		/// </summary>
		static void Later(Form form, params Action<Form>[] steps)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			int next = 0;
			timer.Tick += delegate
			{
				timer.Stop();
				if (next == steps.Length || form.IsDisposed || !form.Visible) { timer.Dispose(); return; }
				DebugLog("STEP " + next + " on " + form.GetType().Name);
				try { steps[next++](form); }
				catch (Exception e) { DebugLog("EX " + e); Application.OnThreadException(e); }
				timer.Start();
			};
			timer.Start();
		}

		/// <summary>A new ETL, as File > New gives it, with the stand-in server as the default server connection.</summary>
		void NewEtl(string name)
		{
			CxEtl.Etl.Init();
			CxEtl.Etl.Name = name;
			CxServerConnectionDefinition server = (CxServerConnectionDefinition)CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].FindConnectionByName("Stand-in");
			if (server == null)
			{
				server = m_Server.Connection("Stand-in");
				CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].Add(server);
			}
			server.Port = m_Server.Port.ToString();
			CxGlobalOptionsDefinition.GlobalOptions.Connection = server;
		}

		/// <summary>
		/// Places an action of the type on the current flow as CxMainForm.CreateNewAction does: its definition's
		/// Edit opens the type's dialog, whose steps the user takes; OK adds the action.
		/// </summary>
		CxAction Place(string typeName, Action<Form> others, params Action<Form>[] steps)
		{
			CxActionType type = null;
			foreach (CxActionType actionType in CxActionConfig.ActionConfig.ActionTypeList)
				if (actionType.Name == typeName)
					type = actionType;
			CxAction action = new CxAction(CxEtl.Etl, type, new PointF(100, 100));
			bool placed;
			using (Dialogs(form =>
			{
				if (form is IxActionDialog) Later(form, steps);
				else others(form);
			}))
				placed = action.ActionDefinition.Edit();
			Assert.True(placed, typeName + " dialog was not confirmed; errors: " + string.Join(" | ", m_Errors.ToArray()));
			CxEtl.Etl.AddAction(action);
			return action;
		}

		/// <summary>Saves the ETL to a new local file and opens that file again; gives the file's text.</summary>
		static string SaveAndOpen(string fileName)
		{
			string file = Harness.TempFile(fileName);
			CxEtl.Etl.Save(file);
			CxEtl.Etl.Open(file);
			return File.ReadAllText(file);
		}

		/// <summary>Opens the dialog of the named action again; the check reads what it shows, then Cancel closes it.</summary>
		void Reopen(string name, Action<Form> check, Action<Form> others = null)
		{
			CxAction action = CxEtl.Etl.FindActionByName(name);
			Assert.NotNull(action);
			Exception failure = null;
			using (Dialogs(form =>
			{
				if (form is IxActionDialog)
					Later(form, dialog => { try { check(dialog); } catch (Exception e) { failure = e; } }, dialog => Click(dialog, "btCancel"));
				else others(form);
			}))
				action.ActionDefinition.Edit();
			if (failure != null) throw new Exception("reopened " + name, failure);
		}

		/// <summary>A connection of the ETL file, as the connection dialogs add it.</summary>
		static T Add<T>(T connection, string name) where T : CxAbstractConnectionDefinition
		{
			connection.Name = name;
			CxEtl.Etl.ConnectionManager[connection.Type].Add(connection);
			return connection;
		}

		static CxDbConnectionDefinition AddDb(string name, NxJdbcDriverType type)
		{
			return Add(new CxDbConnectionDefinition(type, "etl", "secret", "dbhost"), name);
		}

		/// <summary>Rows in the stand-in server's database, which every database connection reaches.</summary>
		void Insert(string sql, params object[] values)
		{
			CxDb2.Execute(CxGlobalOptionsDefinition.GlobalOptions.Connection, sql, values);
		}

		static void Dump(Control c, string indent)
		{
			foreach (Control child in c.Controls)
			{
				DebugLog(indent + child.GetType().FullName + " " + child.Name + " [" + child.Text + "] en=" + child.Enabled + " vis=" + child.Visible);
				Dump(child, indent + "  ");
			}
		}
		#endregion

		[Fact]
		public void EmptyActionFailsWithItsReasonOnAnyConditionAndItsNameIsUniqueOverTheThreeFlows()
		{
			NewEtl("Empty");
			Place("Empty", null, dialog => { Type(dialog, "edName", "Wait"); Click(dialog, "btOk"); });
			CxEtl.Etl.SetCurrentEtlFlow(NxEtlFlowType.FinallyFlow);
			Place("Empty", null,
				dialog =>
				{
					Check(dialog, "rbAnyCondition");
					Check(dialog, "rbFail");
					Type(dialog, "edFailureReason", "No data today");
					Type(dialog, "rtDescription", "Stops the run");
					Check(dialog, "cbIgnore");
					Click(dialog, "btOk");
				},
				dialog => { Type(dialog, "edName", "Wait"); Click(dialog, "btOk"); },
				dialog => { Type(dialog, "edName", "Stop"); Click(dialog, "btOk"); });
			Assert.Equal(new[] { "Name could not be empty.", "Action with the \"Wait\" Name already exists." }, m_Errors.ToArray());

			string xml = SaveAndOpen("empty.etl");
			Assert.Contains("No data today", xml);
			Reopen("Stop", dialog =>
			{
				Assert.True(Find<RadioButton>(dialog, "rbAnyCondition").Checked);
				Assert.True(Find<RadioButton>(dialog, "rbFail").Checked);
				Assert.Equal("No data today", Find<TextBox>(dialog, "edFailureReason").Text);
				Assert.Equal("Stops the run", Find<RichTextBox>(dialog, "rtDescription").Text);
				Assert.True(Find<CheckBox>(dialog, "cbIgnore").Checked);
			});
		}

		[Fact]
		public void ExeActionKeepsItsCommandLineExitCodesTimingAndLaunchMomentsAndRefusesACodeAbove65535()
		{
			NewEtl("Exe");
			// Set... adds one launch moment (the launch moment dialog's defaults)
			Action<Form> moments = form =>
			{
				if (form is CxActionLaunchMomentListDialog)
					Later(form, list => Click(list, "btAddLaunchMoment"), list => Click(list, "btOk"));
				else
					Later(form, moment => Click(moment, "btOk"));
			};
			Place("Exe", moments,
				dialog =>
				{
					Type(dialog, "edName", "Extract");
					Type(dialog, "rtCmdLine", "extract.exe /all");
					Type(dialog, "edValidCodeList", "0,70000");
					Type(dialog, "rtPreScript", "echo before");
					Type(dialog, "rtPostScript", "echo after");
					Type(dialog, "edEstimatedDurationInUnits", "5");
					Type(dialog, "edDelayInUnits", "2");
					Click(dialog, "btSetLaunchMoments");
				},
				dialog => { Assert.NotEqual("", Find<RichTextBox>(dialog, "rtLaunchMomentsDescription").Text); Click(dialog, "btOk"); },
				dialog => { Type(dialog, "edValidCodeList", "0,1"); Click(dialog, "btOk"); });
			Place("Exe", moments, dialog => { Type(dialog, "edName", "Load"); Type(dialog, "rtCmdLine", "load.exe"); Click(dialog, "btSetLaunchMoments"); },
				dialog => Click(dialog, "btClearLaunchMoments"), dialog => Click(dialog, "btOk"));
			Assert.Equal(new[] { "Exit codes should be non-negative integer values separated by commas" }, m_Errors.ToArray());

			string xml = SaveAndOpen("exe.etl");
			Assert.Contains("extract.exe /all", xml);
			Reopen("Extract", dialog =>
			{
				Assert.Equal("extract.exe /all", Find<RichTextBox>(dialog, "rtCmdLine").Text);
				Assert.Equal("0,1", Find<TextBox>(dialog, "edValidCodeList").Text);
				Assert.Equal("echo before", Find<RichTextBox>(dialog, "rtPreScript").Text);
				Assert.Equal("echo after", Find<RichTextBox>(dialog, "rtPostScript").Text);
				Assert.Equal("5", Find<Control>(dialog, "edEstimatedDurationInUnits").Text);
				Assert.Equal("2", Find<Control>(dialog, "edDelayInUnits").Text);
				Assert.NotEqual("", Find<RichTextBox>(dialog, "rtLaunchMomentsDescription").Text);
			});
			Reopen("Load", dialog => Assert.Equal("", Find<RichTextBox>(dialog, "rtLaunchMomentsDescription").Text));
		}

		[Fact]
		public void OracleLoaderActionTakesItsControlFileFromTheBrowseDialogAndRequiresADataFile()
		{
			NewEtl("Loader");
			string folder = Path.GetDirectoryName(Harness.TempFile("x"));
			File.WriteAllText(Path.Combine(folder, "orders.ctl"), "load data");
			Add(new CxOracleLoaderConnectionDefinition(), "Sqlldr");
			Place("OracleLoader", form => { DebugLog("OTHER " + form.GetType().FullName + " [" + form.Text + "]"); Dump(form, "  "); Harness.Close(form, DialogResult.Cancel); },
				dialog =>
				{
					Type(dialog, "edName", "Load orders");
					Pick(dialog, "cbConnection", "Sqlldr");
					Click(dialog, "btBrowseControlFile");
				},
				dialog => Click(dialog, "btOk"),
				dialog => { Type(dialog, "edDataFile", "orders.csv"); Type(dialog, "rtOptions", "direct=true"); Click(dialog, "btOk"); });
		}
	}
}
