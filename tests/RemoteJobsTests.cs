/*
 * Drives the designer's remote-job features through its real menu items and dialogs, against the
 * server process of the EtlServer class fixture, which every test of the class shares. Each test
 * gets a main window from Start, which runs File > New and points the default server connection at
 * the fixture's port. It then sets up answers for modal dialogs with Harness.OnModal before
 * clicking a menu item with the local Click. Dialog work that must wait for the dialog's own
 * handler or load is put off with the local Later, which records a failure in m_StepFailure; Click
 * rethrows it once the menu handler returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using DevExpress.XtraBars;
using Xunit;
using static DalvoTra.Tests.Harness;

namespace DalvoTra.Tests
{
	/// <summary>
	/// The designer's jobs on the server (File > Open Remote, Save As Remote, Upload, Download, WorkFlow > Validate,
	/// Run, the server properties), through its menus, against the stand-in server as the default server connection.
	/// </summary>
	public class RemoteJobsTests : IClassFixture<EtlServer>
	{
		/// <summary>
		/// Set once by xUnit from the class fixture, so all tests of this class use the same server
		/// process and root folder, and files one test leaves there stay for the others.
		/// </summary>
		readonly EtlServer m_Server;

		public RemoteJobsTests(EtlServer server) { m_Server = server; }

		/// <summary>
		/// Joins the text of a control and of every descendant, depth first, with spaces, so a
		/// message box's text can be searched without knowing which child holds it: a form "Info"
		/// with a label "Done" gives "Info Done".
		/// </summary>
		static string CollectText(Control control)
		{
			string text = control.Text;
			foreach (Control child in control.Controls)
				text += " " + CollectText(child);
			return text;
		}

		/// <summary>
		/// Shared by Later and Click: a deferred step stores its exception here and Click reads it
		/// after the menu handler returns. Being static, it holds one failure at a time for the
		/// whole class.
		/// </summary>
		static Exception m_StepFailure;

		/// <summary>Clicks a menu item of the main window; a failed dialog step fails the test.</summary>
		static void Click(CxMainForm form, string item)
		{
			// Reset first, so a failure left over from an earlier click is not reported again.
			m_StepFailure = null;
			// Reads CxMainForm's private bar item field by name, then the private m_ToolItem of
			// its first link, and clicks that tool item, so the click takes the same event path as
			// a user's.
			BarItem barItem = (BarItem)typeof(CxMainForm).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			ToolStripItem toolItem = (ToolStripItem)typeof(BarItemLink).GetField("m_ToolItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(barItem.Links[0]);
			toolItem.PerformClick();
			Application.DoEvents();
			// A failed step has already cancelled its dialog; rethrowing here fails the test at
			// the click instead of leaving the error unseen.
			if (m_StepFailure != null)
				throw new Exception("A dialog step failed", m_StepFailure);
		}

		/// <summary>
		/// Runs the steps once the handler has returned, so that a step may open a nested modal dialog, and once
		/// the form has loaded (the transfer dialogs let events run while they load). A failed step closes the form.
		/// </summary>
		static void Later(Form form, Action steps)
		{
			// On an exception the step records it and sets DialogResult to Cancel, which ends the
			// modal dialog's loop so the test does not hang.
			MethodInvoker run = delegate
			{
				try { steps(); }
				catch (Exception e) { m_StepFailure = e; form.DialogResult = DialogResult.Cancel; }
			};
			// Searches the current stack trace text for Form.OnLoad to tell whether Later was
			// called while the form loads. If so, the steps are posted only on Shown, after
			// loading has finished; otherwise BeginInvoke runs them once the current handler
			// returns.
			if (new System.Diagnostics.StackTrace().ToString().Contains("Form.OnLoad"))
				form.Shown += delegate { form.BeginInvoke(run); };
			else
				form.BeginInvoke(run);
		}

		/// <summary>The designer's window with a new ETL (File > New) and the stand-in server as the default server connection.</summary>
		TestMainForm Start(string etlName)
		{
			// TestMainForm's static constructor runs first, setting up the global options and the
			// registration flag.
			TestMainForm form = new TestMainForm();
			form.Show();
			// As Main sets it; cleared with the window, so that later message boxes find no disposed owner.
			CxUtils.MainForm = form;
			form.Disposed += delegate { CxUtils.MainForm = null; };
			// Lets the window finish showing before File > New is clicked.
			Application.DoEvents();
			NewEtl(form, etlName);
			return form;
		}

		/// <summary>Closes the window, dropping unsaved changes.</summary>
		static void Close(CxMainForm form)
		{
			// Any prompt about unsaved changes raised while closing is answered No, so Close
			// discards the changes instead of waiting for input.
			using (Harness.OnModal(f => Harness.Close(f, DialogResult.No)))
				form.Close();
		}

		void NewEtl(CxMainForm form, string etlName)
		{
			// File > New asks the same question when the current ETL is modified; No discards it.
			using (Harness.OnModal(f => Harness.Close(f, DialogResult.No)))
				Click(form, "biFileNew");
			// The connection is looked up by name and added only when it is missing, so repeated
			// calls add no duplicates.
			CxServerConnectionDefinition server = (CxServerConnectionDefinition)CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].FindConnectionByName("Stand-in");
			if (server == null)
			{
				server = m_Server.Connection("Stand-in");
				CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].Add(server);
			}
			// A connection found by name may carry another port, so it is pointed at this
			// fixture's port every time.
			server.Port = m_Server.Port.ToString();
			// The default server connection is the one the remote menu items use.
			CxGlobalOptionsDefinition.GlobalOptions.Connection = server;
			// The server's root, as the program starts with; File > New keeps the folder of the last run.
			CxEtl.Etl.RemoteDirectory = "./";
			CxEtl.Etl.Name = etlName;
		}

		/// <summary>An MS SQL action reading its script from a file, as its dialog sets it up.</summary>
		static void AddScriptAction(string name, string scriptFile)
		{
			// Builds the action as its dialog would: Script "false" with File "true" selects the
			// file source, and Connection names the "Warehouse" connection that AddDbConnection
			// adds.
			CxAction action = CxActionConfig.ActionConfig.CreateActionByTypeName(CxEtl.Etl, "MsSql");
			CxAbstractDefinition definition = (CxAbstractDefinition)action.ActionDefinition;
			definition["Name"] = name;
			definition["Script"] = "false";
			definition["File"] = "true";
			definition["FileName"] = scriptFile;
			definition["Connection"] = "Warehouse";
			CxEtl.Etl.AddAction(action);
		}

		static void AddDbConnection()
		{
			// The database connection the script actions refer to by name.
			CxDbConnectionDefinition connection = new CxDbConnectionDefinition(NxJdbcDriverType.SqlServer, "etl", "secret", "dbhost");
			connection.Name = "Warehouse";
			CxEtl.Etl.ConnectionManager[NxConnectionType.DbConnection].Add(connection);
		}

		static DataTable Rows(Form transferDialog)
		{
			// The transfer dialogs bind their grid to a DataTable, so tests read and change rows
			// through its columns, such as NeedProcess, OverrideOption, FilesCompare and the file
			// names.
			return (DataTable)Find<DevExpress.XtraGrid.GridControl>(transferDialog, "gdTransferFiles").DataSource;
		}

		/// <summary>
		/// Save As Remote writes round.etlx into the server's root. Opening it again restores the
		/// name, the action and the "Warehouse" connection, even though that name does not appear
		/// in the saved file.
		/// </summary>
		[Fact]
		public void RemoteSaveThenOpenReturnsTheSameEtl()
		{
			using (TestMainForm form = Start("Remote round trip"))
			{
				AddDbConnection();
				AddScriptAction("Load", "load.sql");
				using (Harness.OnModal(f =>
				{
					// The remote file name is typed while the dialog opens; its accept button is
					// clicked only after the handler and loading are done.
					Find<Control>(f, "edRemoteFile").Text = "round.etlx";
					Later(f, delegate { Find<Button>(f, "btFile").PerformClick(); });
				}))
					Click(form, "biFileSaveAsRemote");
				string saved = Path.Combine(m_Server.Root, "round.etlx");
				Assert.DoesNotContain("Warehouse", File.ReadAllText(saved));

				// The name is cleared so that the later assertion proves it came from the opened
				// file.
				NewEtl(form, "");
				using (Harness.OnModal(f =>
				{
					TreeView files = Find<TreeView>(f, "tvRemoteFiles");
					foreach (TreeNode node in files.Nodes)
						if (node.Text == "round.etlx")
							files.SelectedNode = node;
					Find<Control>(f, "edRemoteFile").Text = files.SelectedNode.Text;
					Later(f, delegate { Find<Button>(f, "btFile").PerformClick(); });
				}))
					Click(form, "biFileOpenRemote");
				Assert.Equal("Remote round trip", CxEtl.Etl.Name);
				Assert.Equal("Load", ((CxAction)CxEtl.Etl.MainEtlFlow.ActionList[0]).ActionDefinition.Name);
				Assert.NotNull(CxEtl.Etl.ConnectionManager.FindConnectionByName("Warehouse", NxConnectionTypeLevel.EtlFile));
				Assert.EndsWith("[Remote file] round.etlx", form.Text);

				// File > Save of the remote ETL writes it back to the server.
				CxEtl.Etl.Name = "Renamed on the server";
				// File > Save of the remote ETL; the file is then read back with OpenRemote and
				// the default connection, without going through a dialog.
				Click(form, "biFileSave");
				NewEtl(form, "");
				CxEtl.Etl.OpenRemote("./round.etlx", CxGlobalOptionsDefinition.GlobalOptions.Connection);
				Assert.Equal("Renamed on the server", CxEtl.Etl.Name);
				Close(form);
			}
		}

		/// <summary>
		/// With "Override if file date later", load.sql, which is a day older on the server, is
		/// replaced and keep.sql, which is a day newer, is kept. big.sql is left unselected and is
		/// not uploaded.
		/// </summary>
		[Fact]
		public void UploadReplacesTheServersOlderCopyUnderIfDateLater()
		{
			using (TestMainForm form = Start("Upload"))
			{
				string etlFile = Harness.TempFile("upload.etl");
				File.WriteAllText(Path.Combine(Path.GetDirectoryName(etlFile), "load.sql"), "insert into target select * from source");
				File.WriteAllText(Path.Combine(Path.GetDirectoryName(etlFile), "keep.sql"), "local");
				AddDbConnection();
				AddScriptAction("Load", "load.sql");
				AddScriptAction("Keep", "keep.sql");
				// 3L << 30 is 3,221,225,472 bytes, more than int.MaxValue (2,147,483,647), so the
				// dialog has to list a file whose size does not fit in 32 bits.
				using (FileStream big = File.Create(Path.Combine(Path.GetDirectoryName(etlFile), "big.sql")))
					big.SetLength(3L << 30);
				AddScriptAction("Big", "big.sql");
				CxEtl.Etl.Save(etlFile);
				string remote = Path.Combine(m_Server.Root, "load.sql");
				File.WriteAllText(remote, "older");
				File.SetLastWriteTime(remote, DateTime.Now.AddDays(-1));
				string newer = Path.Combine(m_Server.Root, "keep.sql");
				File.WriteAllText(newer, "newer on the server");
				File.SetLastWriteTime(newer, DateTime.Now.AddDays(1));

				string[] compared = null;
				using (Harness.OnModal(f =>
				{
					Later(f, delegate
					{
						// The option is set on every row before Select All; big.sql is then
						// unmarked, and the comparisons are captured before the transfer changes
						// anything.
						foreach (DataRow row in Rows(f).Rows)
							row["OverrideOption"] = "Override if file date later";
						Find<Button>(f, "btSelectAll").PerformClick();
						foreach (DataRow row in Rows(f).Rows)
							if ((string)row["LocalFileName"] == "big.sql")
								row["NeedProcess"] = "False";
						compared = new string[Rows(f).Rows.Count];
						for (int i = 0; i < compared.Length; i++)
							compared[i] = Rows(f).Rows[i]["RemoteFileName"] + " " + Rows(f).Rows[i]["FilesCompare"];
						Find<Button>(f, "btTransfer").PerformClick();
						Find<Button>(f, "btCancel").PerformClick();
					});
				}))
					Click(form, "biFileUploadEtlFiles");
				// Both files already on the server compare as "Changed" whichever copy is newer;
				// the date decides only whether one is overwritten.
				Assert.Equal(new string[] { "upload.etl New", "load.sql Changed", "keep.sql Changed", "big.sql New" }, compared);
				Assert.False(File.Exists(Path.Combine(m_Server.Root, "big.sql")));
				Assert.Equal("insert into target select * from source", File.ReadAllText(remote));
				Assert.Equal("newer on the server", File.ReadAllText(newer));
				Assert.True(File.Exists(Path.Combine(m_Server.Root, "upload.etl")));
				Close(form);
			}
		}

		[Fact]
		public void DownloadCopiesTheChosenRemoteFileUnderTheLocalFolderWithItsDate()
		{
			using (TestMainForm form = Start("Download"))
			using (EtlServer other = new EtlServer())
			{
				// A second server, holding only other.csv, is added as the connection "Other".
				CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].Add(other.Connection("Other"));
				File.WriteAllText(Path.Combine(other.Root, "other.csv"), "2;other order");
				string etlFile = Harness.TempFile("download.etl");
				CxEtl.Etl.Save(etlFile);
				Directory.CreateDirectory(Path.Combine(m_Server.Root, "data"));
				string remote = Path.Combine(m_Server.Root, "data", "orders.csv");
				File.WriteAllText(remote, "1;first order");
				// A fixed write time lets the test check that the downloaded copy keeps the remote
				// file's date.
				DateTime date = new DateTime(2026, 3, 1, 8, 30, 0);
				File.SetLastWriteTime(remote, date);

				List<string> listed = new List<string>();
				using (Harness.OnModal(f =>
				{
					Later(f, delegate
					{
						// Only orders.csv is marked. It sits in the server's data folder, so it
						// lands in data/orders.csv under the ETL's folder.
						foreach (DataRow row in Rows(f).Rows)
							if (row["RemoteFileName"].ToString() == "orders.csv")
								row["NeedProcess"] = "True";
						Find<Button>(f, "btTransfer").PerformClick();
						// Another server chosen while the local folder is empty lists its files once the folder is back.
						Type(f, "edLocalDirectory", "");
						Pick(f, "cbConnectionName", "Other");
						Type(f, "edLocalDirectory", Path.GetDirectoryName(etlFile));
						Find<Button>(f, "btRefresh").PerformClick();
						foreach (DataRow row in Rows(f).Rows)
							listed.Add(row["RemoteFileName"].ToString());
						Find<Button>(f, "btCancel").PerformClick();
					});
				}))
					Click(form, "biFileDownloadEtlFiles");
				// After the switch and Refresh, the list holds only the files of "Other".
				Assert.Contains("other.csv", listed);
				Assert.DoesNotContain("orders.csv", listed);
				string local = Path.Combine(Path.GetDirectoryName(etlFile), "data", "orders.csv");
				Assert.Equal("1;first order", File.ReadAllText(local));
				Assert.Equal(date, File.GetLastWriteTime(local));
				// The download must not leave a repository.db beside the ETL.
				Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(etlFile), "repository.db")));
				Close(form);
			}
		}

		/// <summary>
		/// Load → Package → Stage → Package gives the cycle Stage, Package. Both files are missing,
		/// so validation has to report the cycle and the missing script and package files.
		/// </summary>
		[Fact]
		public void ValidationOfAnEtlWhoseScriptAndPackageFilesAreMissingReportsBoth()
		{
			using (TestMainForm form = Start("Validate"))
			{
				AddDbConnection();
				AddScriptAction("Load", "missing.sql");
				CxAction package = CxActionConfig.ActionConfig.CreateActionByTypeName(CxEtl.Etl, "Dts2");
				((CxAbstractDefinition)package.ActionDefinition)["Name"] = "Package";
				((CxAbstractDefinition)package.ActionDefinition)["PackageFileName"] = "missing.dts";
				CxEtl.Etl.AddAction(package);
				AddScriptAction("Stage", "missing.sql");
				CxEtlFlowDefinition flow = CxEtl.Etl.MainEtlFlow;
				// ActionList follows the order of AddAction: Load at 0, Package at 1, Stage at 2.
				CxAction load = (CxAction)flow.ActionList[0], stage = (CxAction)flow.ActionList[2];
				flow.AddOneCondition(load, package, NxConditionType.OnSuccess);
				flow.AddOneCondition(package, stage, NxConditionType.OnSuccess);
				flow.AddOneCondition(stage, package, NxConditionType.OnSuccess);
				string etlFile = Harness.TempFile("validate.etl");
				CxEtl.Etl.Save(etlFile);

				string problem = null;
				List<int> stopped = new List<int>();
				using (Harness.OnModal(f =>
				{
					if (f is CxValidationForm)
						Later(f, delegate
						{
							// The first change of the private progress item unhooks this handler
							// and posts a second click on Validate during the run. The items'
							// image indexes are recorded after that interrupted run, and a third
							// click then runs a complete validation.
							BarEditItem progress = (BarEditItem)typeof(CxValidationForm).GetField("biProgress", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
							EventHandler stop = null;
							stop = delegate
							{
								progress.EditValueChanged -= stop;
								f.BeginInvoke((MethodInvoker)delegate { Find<Button>(f, "btValidate").PerformClick(); });
							};
							progress.EditValueChanged += stop;
							Find<Button>(f, "btValidate").PerformClick();
							foreach (ListViewItem item in Find<ListView>(f, "lvObjects").Items)
								stopped.Add(item.ImageIndex);
							Find<Button>(f, "btValidate").PerformClick();
							foreach (ListViewItem item in Find<ListView>(f, "lvObjects").Items)
								if (item.Text == "Load")
									problem = item.SubItems[2].Text;
							// Saving the log opens a nested file dialog, which the else branch
							// answers with etlFile + ".log".
							Find<Button>(f, "btSaveLog").PerformClick();
							Find<Button>(f, "btClose").PerformClick();
						});
					else
						AnswerFileDialog(f, etlFile + ".log");
				}))
					Click(form, "biWorkflowValidate");
				Assert.All(stopped, image => Assert.Equal(3, image));
				Assert.Contains("File \"missing.sql\" does not exist", problem);
				string log = File.ReadAllText(etlFile + ".log");
				Assert.Contains("Load (MS SQL Server SQL) FAILED: File \"missing.sql\" does not exist", log);
				Assert.Contains("Warehouse (Database Connection) passed.", log);
				Assert.Contains("Package (DTS Package) FAILED: DTS package file missing.dts does not exist", log);
				Assert.Contains("Validate (Main Flow) FAILED: Actions Stage, Package make up cycle", log);
				Close(form);
			}
		}

		/// <summary>Types the file name into Mono's file dialog and accepts it.</summary>
		static void AnswerFileDialog(Form form, string file)
		{
			// The first visible ComboBox receives the file name, and the accept button is matched
			// with or without its & mnemonic.
			foreach (Control control in form.Controls)
				if (control is ComboBox && control.Visible)
				{
					control.Text = file;
					break;
				}
			foreach (Control control in form.Controls)
				if (control is Button && (control.Text == "&Open" || control.Text == "&Save" || control.Text == "Open" || control.Text == "Save"))
				{
					((Button)control).PerformClick();
					return;
				}
		}

		/// <summary>
		/// Run uploads the saved ETL, writes nightly.etl.sh beside it on the server, and shows the
		/// server's reply in a message box, whose text is collected.
		/// </summary>
		[Fact]
		public void RunUploadsTheLocalEtlGeneratesItsCommandFileAndShowsTheServersAnswer()
		{
			using (TestMainForm form = Start("Run"))
			{
				string etlFile = Harness.TempFile("nightly.etl");
				CxEtl.Etl.Save(etlFile);

				string answer = null;
				using (Harness.OnModal(f =>
				{
					if (f is CxRunOptionsDialog)
						Later(f, delegate { Find<Button>(f, "btOk").PerformClick(); });
					else
					{
						answer = CollectText(f);
						Harness.Close(f, DialogResult.OK);
					}
				}))
					Click(form, "biWorkflowRun");
				Assert.True(File.Exists(Path.Combine(m_Server.Root, "nightly.etl")));
				Assert.Contains("# ETL file: nightly.etl", File.ReadAllText(Path.Combine(m_Server.Root, "nightly.etl.sh")));
				Assert.Contains("ETL started by ./nightly.etl.sh", answer);
				Close(form);
			}
		}

		/// <summary>
		/// The connection list's Edit opens the server connection dialog. The first Server
		/// Properties dialog is filled in, validated (the message box goes to the last branch) and
		/// accepted; the second only reads the prefix back.
		/// </summary>
		[Fact]
		public void ServerPropertiesAreValidatedWrittenAndReadBackThroughTheServerConnection()
		{
			using (TestMainForm form = Start("Properties"))
			{
				string validated = null;
				string prefixReadBack = null;
				// Counts Server Properties dialogs, so that only the first one is edited and the
				// second is only read.
				int opened = 0;
				using (Harness.OnModal(f =>
				{
					if (f is CxConnectionListDialog)
					{
						ListBox list = Find<ListBox>(f, "lxConnections");
						foreach (object item in list.Items)
							if (item.ToString() == "Stand-in")
								list.SelectedItem = item;
						// Closed without its Close button, which would save the connections with this fixture's port.
						Later(f, delegate { Find<Button>(f, "btEdit").PerformClick(); Harness.Close(f, DialogResult.Cancel); });
					}
					else if (f is CxServerConnectionDialog)
						Later(f, delegate
						{
							Find<Button>(f, "btServerProperties").PerformClick();
							Find<Button>(f, "btServerProperties").PerformClick();
							Find<Button>(f, "btCancel").PerformClick();
						});
					else if (f is CxServerPropertiesDialog && opened++ == 0)
					{
						Find<TextBox>(f, "edRepository__JdbcDriverName").Text = "org.sqlite.JDBC";
						Find<TextBox>(f, "edRepository__JdbcUrl").Text = "jdbc:sqlite:repository.db";
						Find<TextBox>(f, "edRepository__LockClause").Text = "for update";
						Find<TextBox>(f, "edRepository__TablePrefix").Text = "dw_";
						Later(f, delegate { Find<Button>(f, "btValidate").PerformClick(); Find<Button>(f, "btOk").PerformClick(); });
					}
					else if (f is CxServerPropertiesDialog)
					{
						prefixReadBack = Find<TextBox>(f, "edRepository__TablePrefix").Text;
						Harness.Close(f, DialogResult.Cancel);
					}
					else
					{
						validated = CollectText(f);
						Harness.Close(f, DialogResult.OK);
					}
				}))
					Click(form, "biToolsServerConnections");
				Assert.StartsWith("Validation Successful", validated);
				// The accepted properties must reach server-properties.xml in the server's root.
				Assert.Contains("dw_", File.ReadAllText(Path.Combine(m_Server.Root, "server-properties.xml")));
				Assert.Equal("dw_", prefixReadBack);
				Close(form);
			}
		}
	}
}
