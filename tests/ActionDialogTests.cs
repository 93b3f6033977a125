/*
 * Drives the designer's action dialogs along the path a user takes, then checks the error messages
 * raised on the way, the saved ETL text and what each dialog shows when opened again. Each test
 * starts with NewEtl, which resets the shared CxEtl.Etl and points the global options at the
 * EtlServer fixture; Insert fills that server's database. Place then opens the action's dialog
 * while the Dialogs hook answers every modal window: action dialogs get the test's steps, other
 * windows get the test's own handler, and error dialogs are recorded and closed. SaveAndOpen
 * writes and reloads the ETL, and Reopen shows the dialog again for a check before Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using Xunit;
using static DalvoTra.Tests.Harness;

namespace DalvoTra.Tests
{
	/// <summary>
	/// The action types of the Standard plug-in, each placed through its definition and dialog as the designer
	/// joins them (CxMainForm.CreateNewAction), answered as a user would; what OK stores is saved, opened again
	/// and shown again by the dialog. Lists from servers and databases come from the stand-in server.
	/// </summary>
	public class ActionDialogTests : IClassFixture<EtlServer>, IDisposable
	{
		/// <summary>
		/// Shared by every test of the class through IClassFixture, so files written under its Root
		/// and rows added to its database stay there from one test to the next.
		/// </summary>
		readonly EtlServer m_Server;
		/// <summary>
		/// Kept in a field so that Dispose removes the very delegate the constructor added; a
		/// second delegate built from another handler instance would not match it.
		/// </summary>
		readonly System.Threading.ThreadExceptionEventHandler m_Handler = new CxExceptionHandler().OnThreadException;
		/// <summary>The messages of the error dialogs shown meanwhile.</summary>
		readonly List<string> m_Errors = new List<string>();

		/// <summary>
		/// xUnit builds a new instance for each test, so the handler is hooked once per test and
		/// m_Errors starts out empty each time.
		/// </summary>
		public ActionDialogTests(EtlServer server)
		{
			m_Server = server;
			// as CxMainForm.Main does: an exception from a click goes to the program's error dialog
			Application.ThreadException += m_Handler;
		}

		/// <summary>
		/// Unhooks the handler so that later tests in the process do not get an extra error dialog
		/// from this instance.
		/// </summary>
		public void Dispose()
		{
			Application.ThreadException -= m_Handler;
		}

		#region Helpers
		/// <summary>
		/// Sets a radio button or a check box by name; any other control type fails the cast.
		/// </summary>
		static void Check(Control form, string name, bool value = true)
		{
			// Show comes from Harness and returns the named control of the form.
			Control control = Show(form, name);
			if (control is RadioButton) ((RadioButton)control).Checked = value;
			else ((CheckBox)control).Checked = value;
		}

		/// <summary>
		/// Gives the texts of a combo box's items in list order, so an assertion can check both
		/// which entries the dialog loaded and their order.
		/// </summary>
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
			// Every modal form passes through this callback while the result is not disposed,
			// including the browse dialogs and error dialogs opened from inside an action dialog.
			return Harness.OnModal(form =>
			{
				// The flag is private to CxBaseForm, so it is read by reflection; while it is true
				// the form's first activation has not run yet.
				FieldInfo first = typeof(CxBaseForm).GetField("m_FirstActivate", BindingFlags.NonPublic | BindingFlags.Instance);
				// OnActivated is raised only while that flag is still set, so a form whose first
				// activation has already run is not activated a second time.
				if (form is CxBaseForm && (bool)first.GetValue(form))
					typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
				if (form is CxErrorDialog)
				{
					// The message is kept for the test's later assertion on m_Errors, in the order
					// the dialogs appeared.
					m_Errors.Add(Find<Control>(form, "edMessage").Text);
					// Closing with OK ends that modal call, so the dialog that raised the error
					// gets control back and stays open for the test's next step.
					Harness.Close(form, DialogResult.OK);
				}
				else
					answer(form);
			});
		}

		/// <summary>A new ETL, as File > New gives it, with the stand-in server as the default server connection.</summary>
		void NewEtl(string name)
		{
			// Init clears the previous test's ETL, because CxEtl.Etl is one object shared by all
			// tests.
			CxEtl.Etl.Init();
			CxEtl.Etl.Name = name;
			// A connection with this name is reused when the ETL still holds one after Init;
			// otherwise one is built from the fixture and added.
			CxServerConnectionDefinition server = (CxServerConnectionDefinition)CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].FindConnectionByName("Stand-in");
			if (server == null)
			{
				server = m_Server.Connection("Stand-in");
				CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].Add(server);
			}
			// Set in both cases, so a reused connection also gets the port the fixture listens on.
			server.Port = m_Server.Port.ToString();
			// Insert, SaveRemote and OpenRemote read this global connection, so all of them reach
			// the fixture's server.
			CxGlobalOptionsDefinition.GlobalOptions.Connection = server;
		}

		/// <summary>
		/// Places an action of the type on the current flow as CxMainForm.CreateNewAction does: its definition's
		/// Edit opens the type's dialog, whose steps the user takes; OK adds the action.
		/// </summary>
		void Place(string typeName, Action<Form> others, params Action<Form>[] steps)
		{
			// If several action types share the name the last one wins; an unknown name leaves
			// type null.
			CxActionType type = null;
			foreach (CxActionType actionType in CxActionConfig.ActionConfig.ActionTypeList)
				if (actionType.Name == typeName)
					type = actionType;
			CxAction action = new CxAction(CxEtl.Etl, type, new PointF(100, 100));
			bool placed;
			// The steps are handed to Later together; in these tests a step that ends in an OK the
			// dialog refuses leaves the dialog open, the error is recorded, and the next step runs
			// on the same dialog.
			using (Dialogs(form =>
			{
				// Browse, table and launch moment windows opened from the action dialog go to
				// others; tests passing null expect no such window.
				if (form is IxActionDialog) Later(form, steps);
				else others(form);
			}))
				placed = action.ActionDefinition.Edit();
			// Edit gives false when the dialog was not confirmed, for example after Cancel; the
			// recorded error messages are added to the failure text to show which check stopped
			// the dialog.
			Assert.True(placed, typeName + " dialog was not confirmed; errors: " + string.Join(" | ", m_Errors.ToArray()));
			// The action joins the ETL only after a confirmed dialog, as the designer does, so a
			// refused dialog leaves the flow unchanged.
			CxEtl.Etl.AddAction(action);
		}

		/// <summary>Saves the ETL to a new local file and opens that file again; gives the file's text.</summary>
		static string SaveAndOpen(string fileName)
		{
			// A rooted path is used as it stands, which lets a test save beside files it wrote
			// itself; a bare name becomes a temporary file from Harness.
			string file = Path.IsPathRooted(fileName) ? fileName : Harness.TempFile(fileName);
			CxEtl.Etl.Save(file);
			// Open reloads the ETL from the file just written, so the later Reopen shows what was
			// read back from disk, not the objects still held in memory.
			CxEtl.Etl.Open(file);
			return File.ReadAllText(file);
		}

		/// <summary>Opens the dialog of the named action again; the check reads what it shows, then Cancel closes it.</summary>
		void Reopen(string name, Action<Form> check)
		{
			// The action is looked up in the ETL just opened, so a missing name fails here before
			// any dialog opens.
			CxAction action = CxEtl.Etl.FindActionByName(name);
			Assert.NotNull(action);
			Exception failure = null;
			using (Dialogs(form =>
			{
				// check runs inside the dialog's message loop, so its exception is stored and not
				// thrown there; the second step, Cancel, then still closes the dialog and Edit
				// returns.
				if (form is IxActionDialog)
					Later(form, dialog => { try { check(dialog); } catch (Exception e) { failure = e; } }, dialog => Click(dialog, "btCancel"));
			}))
				action.ActionDefinition.Edit();
			// The stored failure is thrown again, wrapped with the action's name, once the dialog
			// is closed.
			if (failure != null) throw new Exception("reopened " + name, failure);
		}

		/// <summary>A connection of the ETL file, as the connection dialogs add it.</summary>
		static T Add<T>(T connection, string name) where T : CxAbstractConnectionDefinition
		{
			connection.Name = name;
			// The connection is filed under its own Type in the connection manager, so the action
			// dialogs offer it under the name given here.
			CxEtl.Etl.ConnectionManager[connection.Type].Add(connection);
			return connection;
		}

		static CxDbConnectionDefinition AddDb(string name, NxJdbcDriverType type)
		{
			// Each database connection is built with the same fixed arguments; the tests only tell
			// the connections apart by the name given here.
			return Add(new CxDbConnectionDefinition(type, "etl", "secret", "dbhost"), name);
		}

		/// <summary>Rows in the stand-in server's database, which every database connection reaches.</summary>
		void Insert(string sql, params object[] values)
		{
			// Runs the statement on the global connection that NewEtl set, so the rows land in the
			// fixture's database, whatever connection an action later uses.
			CxDb2.Execute(CxGlobalOptionsDefinition.GlobalOptions.Connection, sql, values);
		}

		/// <summary>Answers the remote file dialog: opens the folder in the server's tree, types the file's name there and clicks OK.</summary>
		static void ChooseRemoteFile(Form form, string folder, string file)
		{
			Later(form, dialog =>
			{
				TreeView folders = Find<TreeView>(dialog, "tvRemoteDirectories");
				// Selecting the folder node makes the dialog list that folder's files in
				// tvRemoteFiles, which the next line checks for the file.
				folders.SelectedNode = Node(folders.Nodes, folder);
				Assert.NotNull(Node(Find<TreeView>(dialog, "tvRemoteFiles").Nodes, file));
				Type(dialog, "edRemoteFile", file);
				Click(dialog, "btFile");
			});
		}

		static TreeNode Node(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode node in nodes)
			{
				// A node matches on its text or on a string Tag, so a folder can be found by its
				// path, such as "./packages", even when its text differs.
				if (node.Text == text || (node.Tag as string) == text) return node;
				// Depth first: a node's children are searched before its next sibling, and the
				// first match wins; null means no node matched anywhere.
				TreeNode found = Node(node.Nodes, text);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>A left click on a cell of a grid, as the mouse gives it.</summary>
		static void ClickCell(DevExpress.XtraGrid.GridControl grid, string fieldName, int row)
		{
			// Stays -1 when no column binds fieldName; when several do, the last one wins.
			int column = -1;
			foreach (DataGridViewColumn gridColumn in grid.Columns)
				if (gridColumn.DataPropertyName == fieldName)
					column = gridColumn.Index;
			// One left click at (5, 5), inside the cell, with no wheel movement.
			MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
			// The grid's protected OnCellMouseUp is called by reflection, which raises the same
			// cell click a real mouse release would give.
			typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(column, row, 5, 5, mouse) });
		}
		#endregion

		[Fact]
		public void EmptyActionFailsWithItsReasonOnAnyConditionAndItsNameIsUniqueOverTheThreeFlows()
		{
			NewEtl("Empty");
			// Both action dialogs here come from Place; a null others handler means no other
			// window is expected to open.
			Place("Empty", null, dialog => { Type(dialog, "edName", "Wait"); Click(dialog, "btOk"); });
			// The second action goes to the finally flow, so its name is checked against the first
			// flow's "Wait" action.
			CxEtl.Etl.SetCurrentEtlFlow(NxEtlFlowType.FinallyFlow);
			// First OK: no name was typed, giving "Name could not be empty."; second: "Wait"
			// clashes with the main flow's action; third: "Stop" is accepted.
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
			// Back to the main flow before saving, so the saved and reopened ETL starts from the
			// same flow as the first Place.
			CxEtl.Etl.SetCurrentEtlFlow(NxEtlFlowType.MainFlow);
			// Exactly two messages, in this order, one for each refused OK; "Stop" raised none.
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
			// The first OK is refused because 70000 is above 65535; the step after it changes the
			// list to "0,1" and the dialog is accepted.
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
			// "Load" gets a launch moment and then has it cleared, so after reopening its
			// description is empty.
			Place("Exe", moments, dialog => { Type(dialog, "edName", "Load"); Type(dialog, "rtCmdLine", "load.exe"); Click(dialog, "btSetLaunchMoments"); },
				dialog => Click(dialog, "btClearLaunchMoments"), dialog => Click(dialog, "btOk"));
			// Only the first action raised an error; the second was accepted on its first OK.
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
			// Every file of this test lives in the folder of Harness's temporary files.
			string folder = Path.GetDirectoryName(Harness.TempFile("x"));
			File.WriteAllText(Path.Combine(folder, "orders.ctl"), "load data");
			// The ETL is saved before the action is placed; the reopened dialog is expected to
			// show "orders.ctl", the name alone, for a control file in the ETL file's own folder.
			CxEtl.Etl.Save(Path.Combine(folder, "loader.etl"));
			Add(new CxOracleLoaderConnectionDefinition(), "Sqlldr");
			// The browse button opens a file dialog, which ChooseFile answers with the control
			// file's full path.
			Place("OracleLoader", form => ChooseFile(form, Path.Combine(folder, "orders.ctl")),
				dialog =>
				{
					Type(dialog, "edName", "Load orders");
					Pick(dialog, "cbConnection", "Sqlldr");
					Click(dialog, "btBrowseControlFile");
				},
				dialog => Click(dialog, "btOk"),
				dialog => { Type(dialog, "edDataFile", "orders.csv"); Type(dialog, "rtOptions", "direct=true"); Click(dialog, "btOk"); });
			// The second step's OK is refused because only the control file was set; the third
			// adds the data file and is accepted.
			Assert.Equal(new[] { "Data File could not be empty." }, m_Errors.ToArray());

			// Saved again to the same rooted file, so the control file's folder stays the ETL
			// file's folder.
			string xml = SaveAndOpen(Path.Combine(folder, "loader.etl"));
			Assert.Contains("direct=true", xml);
			Reopen("Load orders", dialog =>
			{
				Assert.Equal("Sqlldr", Find<Control>(dialog, "cbConnection").Text);
				Assert.Equal("orders.ctl", Find<TextBox>(dialog, "edControlFile").Text);
				Assert.Equal("orders.csv", Find<TextBox>(dialog, "edDataFile").Text);
				Assert.Equal("direct=true", Find<RichTextBox>(dialog, "rtOptions").Text);
			});
		}

		[Fact]
		public void Dts2ActionOfARemoteEtlTakesItsPackageFromTheServersFiles()
		{
			NewEtl("Dts");
			// The package is written under the server's Root, where the remote dialog lists
			// "./packages".
			Directory.CreateDirectory(Path.Combine(m_Server.Root, "packages"));
			File.WriteAllText(Path.Combine(m_Server.Root, "packages", "load.dts"), "package");
			// Saving remotely first makes this a remote ETL, so the browse button opens the
			// server's file dialog instead of a local one.
			CxEtl.Etl.SaveRemote("./flows/dts.etl", CxGlobalOptionsDefinition.GlobalOptions.Connection);
			// First OK: no package yet, so "DTS Package File could not be empty."; then Browse
			// picks it from the server; then OK.
			Place("Dts2", form => ChooseRemoteFile(form, "./packages", "load.dts"),
				dialog => { Type(dialog, "edName", "Run package"); Type(dialog, "edPrefix", "PRE_"); Click(dialog, "btOk"); },
				dialog => Click(dialog, "btBrowse"),
				dialog => Click(dialog, "btOk"));
			Assert.Equal(new[] { "DTS Package File could not be empty." }, m_Errors.ToArray());

			CxEtl.Etl.SaveRemote("./flows/dts.etl", CxGlobalOptionsDefinition.GlobalOptions.Connection);
			CxEtl.Etl.OpenRemote("./flows/dts.etl", CxGlobalOptionsDefinition.GlobalOptions.Connection);
			// The remote save wrote the file under the server's Root, so its text can be read
			// straight from disk.
			Assert.Contains("load.dts", File.ReadAllText(Path.Combine(m_Server.Root, "flows", "dts.etl")));
			Reopen("Run package", dialog =>
			{
				// The package is kept as the server path, "./packages/load.dts", not as a local
				// file name.
				Assert.Equal("./packages/load.dts", Find<TextBox>(dialog, "edPackageFileName").Text);
				Assert.Equal("PRE_", Find<TextBox>(dialog, "edPrefix").Text);
			});
		}

		[Fact]
		public void SqlToCsvActionWritesItsQueryToTheOutputFileChosenInTheSaveDialog()
		{
			NewEtl("Csv");
			string folder = Path.GetDirectoryName(Harness.TempFile("x"));
			// The ETL is saved in the temporary folder first; the reopened dialog is expected to
			// show the output file relative to that folder.
			CxEtl.Etl.Save(Path.Combine(folder, "csv.etl"));
			AddDb("Warehouse", NxJdbcDriverType.SqlServer);
			// The save dialog is answered with a path in an "out" subfolder, which the reopened
			// dialog shows as "out" joined with "orders.csv".
			Place("SqlToCsv", form => ChooseFile(form, Path.Combine(folder, "out", "orders.csv")),
				dialog =>
				{
					Type(dialog, "edName", "Orders to CSV");
					Pick(dialog, "cbConnection", "Warehouse");
					Type(dialog, "rtSql", "select * from orders");
					Click(dialog, "btOk");
				},
				dialog => Click(dialog, "btBrowseOutput"),
				dialog => Click(dialog, "btOk"));
			Assert.Equal(new[] { "Output CSV File could not be empty." }, m_Errors.ToArray());

			string xml = SaveAndOpen(Path.Combine(folder, "csv.etl"));
			Assert.Contains("select * from orders", xml);
			Reopen("Orders to CSV", dialog =>
			{
				Assert.Equal("Warehouse", Find<Control>(dialog, "cbConnection").Text);
				Assert.Equal("select * from orders", Find<RichTextBox>(dialog, "rtSql").Text);
				// Path.Combine gives the platform's separator, so the expected text matches both
				// Windows and Unix.
				Assert.Equal(Path.Combine("out", "orders.csv"), Find<TextBox>(dialog, "edOutputFileName").Text);
			});
		}

		[Fact]
		public void MsBcpActionImportsATableWithTheFormatFileChosenInTheOpenDialog()
		{
			NewEtl("Bcp");
			string folder = Path.GetDirectoryName(Harness.TempFile("x"));
			File.WriteAllText(Path.Combine(folder, "orders.fmt"), "9.0");
			CxEtl.Etl.Save(Path.Combine(folder, "bcp.etl"));
			CxMsBcpConnectionDefinition bcp = Add(new CxMsBcpConnectionDefinition(), "Bcp");
			// The format file browse is reached only after the first OK is refused, so the
			// connection only needs a server name here.
			bcp.Server = "dbhost";
			Place("MsBcp", form => ChooseFile(form, Path.Combine(folder, "orders.fmt")),
				dialog =>
				{
					Type(dialog, "edName", "Import orders");
					Pick(dialog, "cbConnection", "Bcp");
					Check(dialog, "rbImport");
					Type(dialog, "rtQuery", "dbo.orders");
					Type(dialog, "edFile", "orders.dat");
					Type(dialog, "rtOptions", "-c -t,");
					Click(dialog, "btOk");
				},
				dialog => { Assert.Equal("Table", Find<Label>(dialog, "lbQuery").Text); Click(dialog, "btBrowseFmtFile"); },
				dialog => Click(dialog, "btOk"));
			Assert.Equal(new[] { "Format File could not be empty." }, m_Errors.ToArray());

			string xml = SaveAndOpen(Path.Combine(folder, "bcp.etl"));
			Assert.Contains("dbo.orders", xml);
			Reopen("Import orders", dialog =>
			{
				Assert.True(Find<RadioButton>(dialog, "rbImport").Checked);
				Assert.Equal("dbo.orders", Find<RichTextBox>(dialog, "rtQuery").Text);
				Assert.Equal("orders.dat", Find<TextBox>(dialog, "edFile").Text);
				Assert.Equal("orders.fmt", Find<TextBox>(dialog, "edFormatFile").Text);
				Assert.Equal("-c -t,", Find<RichTextBox>(dialog, "rtOptions").Text);
			});
		}

		[Fact]
		public void MsSqlActionMonitorsTheTablesPickedFromTheUsersAndDbosTables()
		{
			NewEtl("MsSql");
			AddDb("Dwh", NxJdbcDriverType.SqlServer);
			// Two users and their objects are inserted: uid 7 named "dbo" owns two tables and one
			// view, uid 8 named "sales" owns "quotas".
			Insert("insert into sysusers (uid, name, user) values (?, ?, ?)", 7, "dbo", "etl");
			Insert("insert into sysobjects (name, uid, type) values (?, ?, ?)", "orders", 7, "U");
			Insert("insert into sysobjects (name, uid, type) values (?, ?, ?)", "customers", 7, "U");
			Insert("insert into sysobjects (name, uid, type) values (?, ?, ?)", "v_orders", 7, "V");
			Insert("insert into sysusers (uid, name, user) values (?, ?, ?)", 8, "sales", "etl");
			Insert("insert into sysobjects (name, uid, type) values (?, ?, ?)", "quotas", 8, "U");
			List<string> listed = new List<string>();
			// One pick for each opening of the table dialog, in order: "orders" first, then
			// "customers".
			string[] picks = { "orders", "customers" };
			int added = 0;
			Place("MsSql", form => Later(form, tables =>
				{
					DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(tables, "gdTables").MainView;
					// Cleared on each opening, so after Place the list holds what the last table
					// dialog showed.
					listed.Clear();
					for (int i = 0; i < view.RowCount; i++)
						listed.Add(view.GetDataRow(i)["TABLE_NAME"].ToString());
					// The row handle is taken to equal the row's index in the grid, so IndexOf
					// gives the row to focus; added moves on to the next pick.
					view.FocusedRowHandle = listed.IndexOf(picks[added++]);
					Click(tables, "btOk");
				}),
				dialog =>
				{
					Type(dialog, "edName", "Update orders");
					Pick(dialog, "cbConnection", "Dwh");
					Click(dialog, "btOk");
				},
				dialog => { Type(dialog, "rtSql", "update orders set done = 1"); Click(dialog, "btAddTable"); },
				dialog => Click(dialog, "btAddTable"),
				dialog => Click(dialog, "btOk"));
			// Only the first OK was refused, because SQL was still empty; adding tables and the
			// final OK raised nothing.
			Assert.Equal(new[] { "SQL could not be empty." }, m_Errors.ToArray());
			// The list holds only "dbo"'s two tables, sorted by name; the view "v_orders" and
			// "sales"'s table "quotas" are left out.
			Assert.Equal(new[] { "customers", "orders" }, listed.ToArray());

			string xml = SaveAndOpen("mssql.etl");
			// Monitoring is expected on in the saved file although the test never checks
			// cxMonitoring; the tables kept their pick order.
			Assert.Contains("<Monitoring>true</Monitoring>", xml);
			Assert.Contains("<Tables>dbo.orders,dbo.customers</Tables>", xml);
			Reopen("Update orders", dialog =>
			{
				Assert.Equal("update orders set done = 1", Find<RichTextBox>(dialog, "rtSql").Text);
				Assert.True(Find<CheckBox>(dialog, "cxMonitoring").Checked);
				ListView tables = Find<ListView>(dialog, "lvTables");
				Assert.Equal(2, tables.Items.Count);
				Assert.Equal("dbo", tables.Items[0].Text);
				Assert.Equal("orders", tables.Items[0].SubItems[1].Text);
				Assert.Equal("customers", tables.Items[1].SubItems[1].Text);
			});
		}

		[Fact]
		public void OracleActionRunsAScriptFileWithTheProfilerAndMonitorsTheUsersOwnTable()
		{
			NewEtl("Oracle");
			AddDb("Ora", NxJdbcDriverType.OracleOci);
			// Two tables, one owned by ETL and one by HR; only the ETL-owned one is expected in
			// the picker.
			Insert("insert into all_tables (owner, table_name, user) values (?, ?, ?)", "ETL", "STAGE_ORDERS", "ETL");
			Insert("insert into all_tables (owner, table_name, user) values (?, ?, ?)", "HR", "EMPLOYEES", "ETL");
			List<string> listed = new List<string>();
			Place("Oracle", form => Later(form, tables =>
				{
					DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(tables, "gdTables").MainView;
					for (int i = 0; i < view.RowCount; i++)
						listed.Add(view.GetDataRow(i)["TABLE_NAME"].ToString());
					// Row 0, the only row the picker lists, is focused and confirmed.
					view.FocusedRowHandle = 0;
					Click(tables, "btOk");
				}),
				dialog =>
				{
					Type(dialog, "edName", "Stage orders");
					Check(dialog, "rbFile");
					Type(dialog, "edFileName", "sql/stage_orders.sql");
					Check(dialog, "cxIsProfilerActive");
					// No connection is chosen yet, so this OK is refused with "Connection could
					// not be empty."; the next step picks "Ora" and adds the table.
					Click(dialog, "btOk");
				},
				dialog => { Pick(dialog, "cbConnection", "Ora"); Click(dialog, "btAddTable"); },
				dialog => Click(dialog, "btOk"));
			Assert.Equal(new[] { "Connection could not be empty." }, m_Errors.ToArray());
			Assert.Equal(new[] { "STAGE_ORDERS" }, listed.ToArray());

			string xml = SaveAndOpen("oracle.etl");
			Assert.Contains("sql/stage_orders.sql", xml);
			Reopen("Stage orders", dialog =>
			{
				Assert.Equal("Ora", Find<Control>(dialog, "cbConnection").Text);
				Assert.True(Find<RadioButton>(dialog, "rbFile").Checked);
				Assert.Equal("sql/stage_orders.sql", Find<TextBox>(dialog, "edFileName").Text);
				Assert.True(Find<CheckBox>(dialog, "cxIsProfilerActive").Checked);
				Assert.Equal("STAGE_ORDERS", Find<ListView>(dialog, "lvTables").Items[0].SubItems[1].Text);
			});
		}

		[Fact]
		public void InfaActionListsTheRepositorysFoldersAndTheFoldersSessionsOutsideBatches()
		{
			NewEtl("Infa");
			CxInformaticaConnectionDefinition infa = Add(new CxInformaticaConnectionDefinition(), "Infa");
			// The Informatica connection reads its repository through the database connection
			// added here, which reaches the fixture's database.
			infa.Connection = AddDb("Repository", NxJdbcDriverType.SqlServer);
			Insert("insert into opb_subject (subj_id, subj_name) values (?, ?)", 1, "Sales");
			Insert("insert into opb_subject (subj_id, subj_name) values (?, ?)", 2, "Finance");
			Insert("insert into opb_load_session (session_id, sessname, subj_id) values (?, ?, ?)", 10, "s_load_orders", 1);
			Insert("insert into opb_load_session (session_id, sessname, subj_id) values (?, ?, ?)", 11, "s_load_items", 1);
			// Session 12 is also inserted as an object of batch 5 below, which keeps it out of the
			// session list.
			Insert("insert into opb_load_session (session_id, sessname, subj_id) values (?, ?, ?)", 12, "s_in_batch", 1);
			Insert("insert into opb_load_session (session_id, sessname, subj_id) values (?, ?, ?)", 20, "s_ledger", 2);
			Insert("insert into opb_batch_object (object_id, parent_id) values (?, ?)", 12, 5);
			List<string> folders = null, sessions = null;
			string stopType = null;
			Place("Infa", null,
				dialog =>
				{
					// Read before any change, so stopType holds the dialog's default stop type.
					stopType = Find<ComboBox>(dialog, "cbStopType").Text;
					Type(dialog, "edName", "Load orders session");
					Pick(dialog, "cbConnection", "Infa");
					// The folder list is filled once the connection is picked; folders holds what
					// it shows at this point.
					folders = Items(dialog, "cbFolder");
					Click(dialog, "btOk");
				},
				dialog => { Pick(dialog, "cbFolder", "Sales"); sessions = Items(dialog, "cbSession"); Pick(dialog, "cbSession", "s_load_orders"); },
				dialog => { Check(dialog, "cbTimeoutOnOff"); Pick(dialog, "cbStopType", "stop it immediately"); Click(dialog, "btOk"); });
			Assert.Equal(new[] { "Folder could not be empty." }, m_Errors.ToArray());
			// Both folders, sorted by name.
			Assert.Equal(new[] { "Finance", "Sales" }, folders.ToArray());
			// Only folder 1's sessions that are not in a batch, sorted; "s_in_batch" and folder
			// 2's "s_ledger" are left out.
			Assert.Equal(new[] { "s_load_items", "s_load_orders" }, sessions.ToArray());
			Assert.Equal("try to stop it", stopType);

			string xml = SaveAndOpen("infa.etl");
			Assert.Contains("s_load_orders", xml);
			Reopen("Load orders session", dialog =>
			{
				Assert.Equal("Infa", Find<Control>(dialog, "cbConnection").Text);
				Assert.Equal("Sales", Find<ComboBox>(dialog, "cbFolder").Text);
				Assert.Equal("s_load_orders", Find<ComboBox>(dialog, "cbSession").Text);
				Assert.True(Find<CheckBox>(dialog, "cbTimeoutOnOff").Checked);
				Assert.Equal("stop it immediately", Find<ComboBox>(dialog, "cbStopType").Text);
			});
		}

		[Fact]
		public void DecisionStreamActionTakesAJobStreamFromTheCatalogOrABuildFromItsFiles()
		{
			NewEtl("DecisionStream");
			CxDecisionStreamConnectionDefinition ds = Add(new CxDecisionStreamConnectionDefinition(), "DS");
			ds.Connection = AddDb("Catalog", NxJdbcDriverType.SqlServer);
			Insert("insert into ds_component (component_name, component_type) values (?, ?)", "f_sales", "B");
			Insert("insert into ds_component (component_name, component_type) values (?, ?)", "f_stock", "B");
			Insert("insert into ds_component (component_name, component_type) values (?, ?)", "j_nightly", "J");
			List<string> builds = null, streams = null;
			Place("DecisionStream", null,
				dialog =>
				{
					Type(dialog, "edName", "Nightly stream");
					Pick(dialog, "cbConnection", "DS");
					// Read while the default fact build option is on, so builds holds the "B"
					// components; checking rbJobStream then fills the same combo with the "J"
					// ones.
					builds = Items(dialog, "cbObjectName");
					Check(dialog, "rbJobStream");
					streams = Items(dialog, "cbObjectName");
					Type(dialog, "edOptions", "-V");
					// No object name is picked yet, so this OK is refused; the second step picks
					// "j_nightly" and confirms.
					Click(dialog, "btOk");
				},
				dialog => { Pick(dialog, "cbObjectName", "j_nightly"); Click(dialog, "btOk"); });
			// A build from files needs no object name, so this action is accepted on its single
			// OK.
			Place("DecisionStream", null,
				dialog =>
				{
					Type(dialog, "edName", "Sales build");
					Pick(dialog, "cbConnection", "DS");
					Check(dialog, "rbFromFile");
					Type(dialog, "edBuildFileName", "builds/sales.bld");
					Type(dialog, "edRefFileName", "builds/sales.ref");
					Click(dialog, "btOk");
				});
			// One message for the whole test: the first action's refused OK.
			Assert.Equal(new[] { "Object Name could not be empty." }, m_Errors.ToArray());
			// The fact builds come in this order, "f_stock" before "f_sales".
			Assert.Equal(new[] { "f_stock", "f_sales" }, builds.ToArray());
			Assert.Equal(new[] { "j_nightly" }, streams.ToArray());

			string xml = SaveAndOpen("ds.etl");
			Assert.Contains("j_nightly", xml);
			Assert.Contains("builds/sales.ref", xml);
			Reopen("Nightly stream", dialog =>
			{
				Assert.True(Find<RadioButton>(dialog, "rbJobStream").Checked);
				Assert.Equal("j_nightly", Find<ComboBox>(dialog, "cbObjectName").Text);
				Assert.Equal("-V", Find<TextBox>(dialog, "edOptions").Text);
			});
			Reopen("Sales build", dialog =>
			{
				// The second action kept the default fact build option and only switched it to
				// files.
				Assert.True(Find<RadioButton>(dialog, "rbFactBuild").Checked);
				Assert.True(Find<RadioButton>(dialog, "rbFromFile").Checked);
				Assert.Equal("builds/sales.bld", Find<TextBox>(dialog, "edBuildFileName").Text);
				Assert.Equal("builds/sales.ref", Find<TextBox>(dialog, "edRefFileName").Text);
			});
		}

		[Fact]
		public void MsOlap2ActionProcessesTheCubesDimensionsAndMiningModelsChosenFromTheOlapDatabase()
		{
			NewEtl("Olap");
			CxMsOlapConnectionDefinition olap = Add(new CxMsOlapConnectionDefinition(), "Olap");
			olap.Server = "olapsrv";
			olap.Database = "SalesDW";
			// Every row belongs to server olapsrv and database SalesDW, matching the connection
			// above; the parameters fill type, name, sub class and cube.
			string insert = "insert into msolap_object (server_name, database_name, object_type, name, sub_class_type, cube_name) values ('olapsrv', 'SalesDW', ?, ?, ?, ?)";
			Insert(insert, "Cube", "Sales", "Regular", null);
			// Two partitions of the "Sales" cube; "Budget" has none.
			Insert(insert, "Partition", "P2025", null, "Sales");
			Insert(insert, "Partition", "P2026", null, "Sales");
			Insert(insert, "Cube", "Budget", "Virtual", null);
			Insert(insert, "Dimension", "Time", null, null);
			Insert(insert, "Dimension", "Product", null, null);
			Insert(insert, "MiningModel", "Churn", null, null);
			List<string> cubes = new List<string>(), defaults = new List<string>();
			// One handler for the three browse windows: the window's caption tells the cube list
			// from the dimension and mining model lists.
			Place("MsOlap2", form =>
				{
					// The grid view is taken when the window appears and used later by the step
					// that Later runs on the same window.
					DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(form, "gdObjects").MainView;
					if (form.Text.Contains("Cube"))
						Later(form, objects =>
						{
							for (int i = 0; i < view.RowCount; i++)
								cubes.Add(view.GetDataRow(i)["Name"] + "." + view.GetDataRow(i)["SubObjectName"]);
							Click(objects, "btSelectAll");
							Click(objects, "btOk");
						});
					else
						Later(form, objects =>
						{
							// the row's default process type is one its list offers
							string type = view.GetDataRow(0)["ProcessType"].ToString();
							foreach (DevExpress.XtraEditors.Controls.ComboBoxItem item in ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)view.Columns["ProcessType"].ColumnEdit).Items)
								if (item.ToString() == type) defaults.Add(type);
							// The dimension list selects row 1, which the reopened dialog shows as
							// "Product"; the mining model list selects row 0, "Churn".
							ClickCell(Find<DevExpress.XtraGrid.GridControl>(objects, "gdObjects"), "Selected", form.Text.Contains("Dimension") ? 1 : 0);
							Click(objects, "btOk");
						});
				},
				dialog =>
				{
					Type(dialog, "edName", "Process sales");
					Pick(dialog, "cbConnection", "Olap");
					// With the whole database unchecked and nothing listed yet, this OK is refused
					// with the message checked below.
					Check(dialog, "cxProcessEntireDatabase", false);
					Click(dialog, "btOk");
				},
				dialog => Click(dialog, "btBrowseForCubes"),
				dialog => Click(dialog, "btBrowseForDimensions"),
				dialog => Click(dialog, "btrowseForMiningModels"),
				dialog => Click(dialog, "btOk"));
			Assert.Equal(new[] { "List either dimesnions or cubes or mining models to process or mark Process whole database checkbox." }, m_Errors.ToArray());
			// Each cube gets an "Entire cube" row, followed by its partitions; "Budget" has no
			// partitions and gets only that row.
			Assert.Equal(new[] { "Sales.Entire cube", "Sales.P2025", "Sales.P2026", "Budget.Entire cube" }, cubes.ToArray());
			// The dimension list's default comes first, then the mining model list's, as the two
			// browse buttons were clicked.
			Assert.Equal(new[] { "Rebuild Structure", "Full Process" }, defaults.ToArray());

			string xml = SaveAndOpen("olap.etl");
			Assert.Contains("Sales,Budget", xml);
			Reopen("Process sales", dialog =>
			{
				Assert.False(Find<CheckBox>(dialog, "cxProcessEntireDatabase").Checked);
				// All rows were selected in the cube list, yet only the cube names are stored, in
				// list order.
				Assert.Equal("Sales,Budget", Find<TextBox>(dialog, "edCubes").Text);
				Assert.Equal("Product", Find<TextBox>(dialog, "edDimensions").Text);
				Assert.Equal("Churn", Find<TextBox>(dialog, "edMiningModels").Text);
			});
		}

	}
}
