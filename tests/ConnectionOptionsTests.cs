/*
 * Drives the designer's connection lists, ETL options, Configure and connection export and import
 * through the same CxEtl, CxConnectionExportImportDefinition and CxGlobalOptionsDefinition calls
 * the main form's handlers make. Each modal dialog is answered in a callback that switches on the
 * dialog's type. Every test first builds a fresh ETL with NewEtl, which points the default server
 * connection at the EtlServer fixture's port. It then checks the outcome in memory and again after
 * a save and reopen, or after a re-read of the global settings. Thread exceptions reach
 * CxExceptionHandler's error dialog, whose messages Dialogs collects in m_Errors unless a test
 * answers them itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using Xunit;
using static DalvoTra.Tests.Harness;

namespace DalvoTra.Tests
{
	/// <summary>
	/// The designer's Tools menu jobs (connection lists of each type, ETL Options, Configure) and File > Export /
	/// Import, through the classes CxMainForm's handlers call, their dialogs answered as a user would.
	/// Validation goes to the stand-in server.
	/// </summary>
	public class ConnectionOptionsTests : IClassFixture<EtlServer>, IDisposable
	{
		/// <summary>
		/// The shared EtlServer of the xUnit class fixture; its Port is copied as text into server
		/// connections so that validation reaches it.
		/// </summary>
		readonly EtlServer m_Server;
		/// <summary>
		/// One delegate is kept in a field so that Dispose removes exactly the handler the
		/// constructor added; a delegate built anew from another CxExceptionHandler would not match
		/// and would stay on the static event.
		/// </summary>
		readonly System.Threading.ThreadExceptionEventHandler m_Handler = new CxExceptionHandler().OnThreadException;
		/// <summary>The messages of the error dialogs shown meanwhile.</summary>
		readonly List<string> m_Errors = new List<string>();

		public ConnectionOptionsTests(EtlServer server)
		{
			m_Server = server;
			// dialogs here open over no main form, whatever the tests before left behind
			CxUtils.MainForm = null;
			CxUtils.CurrentForm = null;
			// as CxMainForm.Main does: an exception from a click goes to the program's error dialog
			Application.ThreadException += m_Handler;
		}

		/// <summary>
		/// xUnit disposes the class after each test, so handlers do not pile up on
		/// Application.ThreadException from one test to the next.
		/// </summary>
		public void Dispose()
		{
			Application.ThreadException -= m_Handler;
		}

		#region Helpers
		/// <summary>
		/// Answers the modal dialogs that open while the result is not disposed, each first activated as a window
		/// manager would (Xvfb has none). An error dialog, unless answered, is noted and closed.
		/// </summary>
		IDisposable Dialogs(Action<Form> answer, bool answerErrors = false)
		{
			return Harness.OnModal(form =>
			{
				// m_FirstActivate is private to CxBaseForm, so it is read by reflection; while it
				// is still true, OnActivated is invoked by hand so that the form's
				// first-activation work has run before the answer touches its controls.
				FieldInfo first = typeof(CxBaseForm).GetField("m_FirstActivate", BindingFlags.NonPublic | BindingFlags.Instance);
				if (form is CxBaseForm && (bool)first.GetValue(form))
					typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
				// An error dialog is intercepted only when answerErrors is false: the edMessage
				// text is kept for later asserts and the dialog is closed with OK, so the call
				// that raised it can go on.
				if (form is CxErrorDialog && !answerErrors)
				{
					m_Errors.Add(Find<Control>(form, "edMessage").Text);
					Harness.Close(form, DialogResult.OK);
				}
				else
					answer(form);
			});
		}

		/// <summary>A new ETL, as File > New gives it, with the stand-in server as the default server connection.</summary>
		void NewEtl(string name)
		{
			// Init resets the shared ETL so that nothing from an earlier test leaks in; the server
			// connection is looked up first and added only when missing, so repeated calls never
			// add a duplicate.
			CxEtl.Etl.Init();
			CxEtl.Etl.Name = name;
			CxServerConnectionDefinition server = (CxServerConnectionDefinition)CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].FindConnectionByName("Stand-in");
			if (server == null)
			{
				server = m_Server.Connection("Stand-in");
				CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].Add(server);
			}
			// The port is set on a found connection as well, because a connection kept from an
			// earlier run may hold another port.
			server.Port = m_Server.Port.ToString();
			CxGlobalOptionsDefinition.GlobalOptions.Connection = server;
		}

		/// <summary>A database connection of the ETL file, as the database connection dialog adds it.</summary>
		static CxDbConnectionDefinition AddDb(string name)
		{
			// Driver, user, password and host are fixed here; only the name varies, and that name
			// is all the tests look the connection up by.
			CxDbConnectionDefinition connection = new CxDbConnectionDefinition(NxJdbcDriverType.SqlServer, "etl", "secret", "dbhost");
			connection.Name = name;
			CxEtl.Etl.ConnectionManager[NxConnectionType.DbConnection].Add(connection);
			return connection;
		}
		#endregion

		[Fact]
		public void ConnectionsOfTwoTypesAreCreatedValidatedAndSavedWhereTheyBelong()
		{
			NewEtl("Connections");
			List<string> messages = new List<string>();
			// The list dialog is driven through New, Validate and OK. New opens the type's own
			// dialog, whose fields are filled before its OK. Any other dialog, which is the
			// validation result, has its title recorded and is closed.
			using (Dialogs(form =>
			{
				if (form is CxConnectionListDialog)
					Later(form, list => Click(list, "btNew"), list => Click(list, "btValidate"), list => Click(list, "btOk"));
				else if (form is CxDbConnectionDialog)
					Later(form,
						dialog =>
						{
							Type(dialog, "edName", "Warehouse");
							Pick(dialog, "cbJdbcDriverType1", "SQL Server");
							Type(dialog, "edMsSqlHost", "dbhost");
							Type(dialog, "edMsSqlDatabase", "dwh");
							Type(dialog, "edMsSqlUser", "etl");
							Type(dialog, "edMsSqlPassword", "secret");
							Type(dialog, "edMsSqlConfirmPassword", "secret");
						},
						dialog => Click(dialog, "btOk"));
				else if (form is CxServerConnectionDialog)
					Later(form,
						dialog =>
						{
							Type(dialog, "edName", "Second server");
							Type(dialog, "edHost", "127.0.0.1");
							Type(dialog, "edPort", m_Server.Port.ToString());
						},
						dialog => Click(dialog, "btOk"));
				else
				{
					messages.Add(form.Text);
					Harness.Close(form, DialogResult.OK);
				}
			}))
			{
				// The database list is edited first, then the server list, so the two validation
				// titles are expected in that order.
				CxEtl.Etl.EditConnections(NxConnectionType.DbConnection);
				CxEtl.Etl.EditConnections(NxConnectionType.ServerConnection);
			}
			Assert.Equal(new[] { "Validation Successful", "Validation Successful" }, messages.ToArray());
			Assert.True(CxEtl.Etl.Dirty);

			// the database connection goes with the ETL file, the server connection to the family settings file
			string file = Harness.TempFile("connections.etl");
			// Save writes only the ETL file's own connections, which the Contains and
			// DoesNotContain checks below tell apart.
			CxEtl.Etl.Save(file);
			Assert.Contains("Warehouse", File.ReadAllText(file));
			Assert.DoesNotContain("Second server", File.ReadAllText(file));
			// Init followed by Open reads the saved file into an emptied ETL, so Warehouse is
			// found at the EtlFile level only if it was written to the file.
			CxEtl.Etl.Init();
			CxEtl.Etl.Open(file);
			CxDbConnectionDefinition warehouse = (CxDbConnectionDefinition)CxEtl.Etl.ConnectionManager.FindConnectionByName("Warehouse", NxConnectionTypeLevel.EtlFile);
			Assert.Equal("dwh", warehouse.MsSqlDatabase);
			// The in-memory server connections are cleared before CxGlobalOptionsDefinition.Init,
			// so Second server can be found at the System level only if it was read back from the
			// settings.
			CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].Clear();
			CxGlobalOptionsDefinition.Init();
			Assert.NotNull(CxEtl.Etl.ConnectionManager.FindConnectionByName("Second server", NxConnectionTypeLevel.System));
		}

		[Fact]
		public void ConnectionUsedByTheLogOptionsIsRefusedOnDeleteWithTheFixOffered()
		{
			NewEtl("In use");
			// Log db is added first, so it is item 0 of the list, and the log options name it.
			// Other db is where the log is moved to.
			AddDb("Log db");
			AddDb("Other db");
			CxEtl.Etl.Options.LogOptions.ConnectionName = "Log db";
			string refusal = null;
			using (Dialogs(form =>
			{
				// Index 0 is selected and Delete pressed. The refusal is handled as an error
				// dialog, so both connections must still be listed. Delete is then pressed again
				// and succeeds, because by then the options dialog has moved the log to Other db.
				if (form is CxConnectionListDialog)
					Later(form,
						list => Find<ListBox>(list, "lxConnections").SelectedIndex = 0,
						list => Click(list, "btDelete"),
						list => Assert.Equal(2, Find<ListBox>(list, "lxConnections").Items.Count),
						list => Click(list, "btDelete"),
						list => Click(list, "btOk"));
				else if (form is CxErrorDialog)
				{
					refusal = Find<Control>(form, "edMessage").Text;
					// the fix: the ETL options open, where the log goes to the other connection
					Later(form, dialog => Click(dialog, "btDetails"), dialog => Click(dialog, "btOk"));
				}
				else if (form is CxOptionsDialog)
					Later(form,
						dialog =>
						{
							Pick(dialog, "cbLog__ConnectionName", "Other db");
							((CheckBox)Show(dialog, "cbNotifier__Used")).Checked = false;
							Type(dialog, "edBcp", "bcp");
							Type(dialog, "edOracle_Loader", "sqlldr");
						},
						dialog => Click(dialog, "btOk"));
			}, true))
				CxEtl.Etl.EditConnections(NxConnectionType.DbConnection);
			// The refusal names the connection in use. After the fix, the log points at Other db
			// and Log db is gone from the ETL file's connections.
			Assert.Equal("Connection Log db used for logging repository", refusal);
			Assert.Equal("Other db", CxEtl.Etl.Options.LogOptions.ConnectionName);
			Assert.Null(CxEtl.Etl.ConnectionManager.FindConnectionByName("Log db", NxConnectionTypeLevel.EtlFile));
		}

		[Fact]
		public void EtlOptionsOfEveryTabSurviveSaveAndReopen()
		{
			NewEtl("Options");
			AddDb("Log db");
			using (Dialogs(form =>
			{
				// Fields on the log, notifier, timing and other tabs are filled. Each Add button
				// opens its own dialog, answered below, which adds a mailing list, a mailing event
				// and a user option before OK.
				if (form is CxOptionsDialog)
					Later(form,
						dialog =>
						{
							Pick(dialog, "cbLog__ConnectionName", "Log db");
							Type(dialog, "edLog__Table_Prefix", "dw_");
							Type(dialog, "edNotifier__Smtp_Host", "mail.example");
							Type(dialog, "edNotifier__From", "etl@mail.example");
							Type(dialog, "edTiming__TimeScaleStep", "5");
							Type(dialog, "edBcp", "/usr/bin/bcp");
							Type(dialog, "edOracle_Loader", "/usr/bin/sqlldr");
						},
						dialog => Click(dialog, "btAddMailingList"),
						dialog => Click(dialog, "btAddEvent"),
						dialog => Click(dialog, "btAddOption"),
						dialog => Click(dialog, "btOk"));
				else if (form is CxMailingListDialog)
					Later(form, dialog => { Type(dialog, "edName", "Operators"); Type(dialog, "edAddresses", "ops@mail.example"); }, dialog => Click(dialog, "btOk"));
				else if (form is CxMailingEventDialog)
					Later(form, dialog => Find<CheckedListBox>(dialog, "lxMailingLists").SetItemChecked(0, true), dialog => Click(dialog, "btOk"));
				else if (form is CxOptionDialog)
					Later(form, dialog => { Type(dialog, "edName", "REGION"); Type(dialog, "edValue", "EMEA"); }, dialog => Click(dialog, "btOk"));
			}))
				Assert.True(CxEtl.Etl.Options.Edit());

			// Save, Init and Open in that order prove that the values come from the file and not
			// from memory.
			string file = Harness.TempFile("options.etlx");
			CxEtl.Etl.Save(file);
			CxEtl.Etl.Init();
			CxEtl.Etl.Open(file);

			CxOptionsDefinition options = CxEtl.Etl.Options;
			Assert.Equal("Log db", options.LogOptions.ConnectionName);
			Assert.Equal("dw_", options.LogOptions.Table_Prefix);
			Assert.Equal("mail.example", options.NotifierOptions.Smtp_Host);
			Assert.Equal("Operators", ((CxMailingListDefinition)options.NotifierOptions.MailingLists[0]).Name);
			Assert.Equal("Operators", ((CxMailingEventDefinition)options.NotifierOptions.MailingEvents[0]).To);
			Assert.Equal("5", options.TimingOptions.TimeScaleStep);
			Assert.Equal("/usr/bin/bcp", options.OtherOptions.Bcp);
			Assert.Equal("EMEA", ((CxOptionDefinition)options.UserDefinedOptions.Options[0]).Value);

			List<string> messages = new List<string>();
			using (Dialogs(form =>
			{
				// Use actual time is set, a second option STAGE is added and Analyze log is
				// pressed, and then the dialog is cancelled. The only other dialog expected is the
				// analysis result titled Success. Cancel must drop STAGE, so REGION stays the
				// single option and Edit returns false.
				if (form is CxOptionsDialog)
					Later(form,
						dialog => ((RadioButton)Show(dialog, "rbTiming__UseActualTime")).Checked = true,
						dialog => Click(dialog, "btAddOption"),
						dialog => Click(dialog, "btTiming__AnalyzeLog"),
						dialog => Click(dialog, "btCancel"));
				else if (form is CxOptionDialog)
					Later(form, dialog => { Type(dialog, "edName", "STAGE"); Type(dialog, "edValue", "test"); }, dialog => Click(dialog, "btOk"));
				else
				{
					messages.Add(form.Text);
					Harness.Close(form, DialogResult.OK);
				}
			}))
				Assert.False(CxEtl.Etl.Options.Edit());
			Assert.Equal(new[] { "Success" }, messages.ToArray());
			// No error dialog may have appeared during either edit.
			Assert.Empty(m_Errors);
			Assert.Equal("REGION", ((CxOptionDefinition)Assert.Single(CxEtl.Etl.Options.UserDefinedOptions.Options)).Name);
		}

		[Fact]
		public void ExportedConnectionsAndLogOptionsImportIntoAnotherEtlUnderANewName()
		{
			NewEtl("Exporter");
			AddDb("Warehouse");
			// The Informatica connection refers to Warehouse by name, and so do the log options,
			// so both depend on that database connection.
			CxInformaticaConnectionDefinition informatica = new CxInformaticaConnectionDefinition();
			informatica.Name = "Informatica";
			informatica.ConnectionName = "Warehouse";
			CxEtl.Etl.ConnectionManager[NxConnectionType.InformaticaConnection].Add(informatica);
			CxEtl.Etl.Options.LogOptions.ConnectionName = "Warehouse";
			CxEtl.Etl.Options.LogOptions.Table_Prefix = "dw_";
			string file = Harness.TempFile("exported.etlx");
			// Export shows its own dialog, confirmed with OK, and a file chooser, which is given
			// the temp path.
			using (Dialogs(form =>
			{
				if (form is CxConnectionExportDialog)
					Later(form, dialog => Click(dialog, "btOk"));
				else
					ChooseFile(form, file);
			}))
				CxConnectionExportImportDefinition.Export();
			Assert.True(File.Exists(file));

			// the other ETL has a connection of that name already, so the imported one is renamed; the Informatica
			// connection can't come without the database connection it uses
			NewEtl("Importer");
			AddDb("Warehouse");
			using (Dialogs(form =>
			{
				// Select all, untick item 0 and press OK: the error names Warehouse as the
				// connection Informatica needs, so item 0 is Warehouse. It is ticked again, Rename
				// gives it the name Warehouse_2 because this ETL already has a Warehouse, and the
				// second OK imports.
				if (form is CxConnectionImportDialog)
					Later(form,
						dialog => Click(dialog, "btSelectAll"),
						dialog => Find<ListView>(dialog, "lvObjects").Items[0].Checked = false,
						dialog => Click(dialog, "btOk"),
						dialog => Find<ListView>(dialog, "lvObjects").Items[0].Checked = true,
						dialog => Click(dialog, "btRename"),
						dialog => Click(dialog, "btOk"));
				else if (form is CxNewNameDialog)
					Later(form, dialog => Type(dialog, "edName", "Warehouse_2"), dialog => Click(dialog, "btOk"));
				else
					ChooseFile(form, file);
			}))
				CxConnectionExportImportDefinition.Import();
			// Only the first OK was refused, so m_Errors holds exactly that one message.
			Assert.Equal(new[] { "You should select Warehouse connection because it used by Informatica Informatica Connection" }, m_Errors.ToArray());
			Assert.NotNull(CxEtl.Etl.ConnectionManager.FindConnectionByName("Warehouse_2", NxConnectionTypeLevel.EtlFile));
			// The imported log options follow the rename and point at Warehouse_2, and the table
			// prefix comes with them.
			Assert.Equal("Warehouse_2", CxEtl.Etl.Options.LogOptions.ConnectionName);
			Assert.Equal("dw_", CxEtl.Etl.Options.LogOptions.Table_Prefix);
			// the imported Informatica connection belongs to this ETL: it can be switched to this ETL's own connection
			informatica = (CxInformaticaConnectionDefinition)CxEtl.Etl.ConnectionManager.FindConnectionByName("Informatica", NxConnectionTypeLevel.EtlFile);
			Assert.Equal("Warehouse_2", informatica.ConnectionName);
			informatica.ConnectionName = "Warehouse";
			Assert.Equal("Warehouse", informatica.ConnectionName);
		}

		[Fact]
		public void ConfigureValuesAreKeptAcrossARestart()
		{
			NewEtl("Configure");
			// Every modal dialog in this scope is taken to be Configure and is filled and
			// confirmed as such.
			using (Dialogs(form => Later(form,
				dialog =>
				{
					Find<NumericUpDown>(dialog, "edUndoLevelsStr").Value = 7;
					Pick(dialog, "cbConnectionName", "Stand-in");
					Find<CheckBox>(dialog, "cbShowSplashStr").Checked = false;
				},
				dialog => Click(dialog, "btOk"))))
				Assert.True(CxGlobalOptionsDefinition.GlobalOptions.Edit());

			// what a new run of the designer reads (CxMainForm.Main: CxGlobalOptionsDefinition.Init)
			CxGlobalOptionsDefinition.GlobalOptions.UndoLevelsStr = "20";
			CxGlobalOptionsDefinition.GlobalOptions.ShowSplashStr = true.ToString();
			// The connection and the in-memory server list are cleared too, so Init has to find
			// the connection named in the saved settings.
			CxGlobalOptionsDefinition.GlobalOptions.Connection = null;
			CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].Clear();
			CxGlobalOptionsDefinition.Init();

			Assert.Equal(7, CxGlobalOptionsDefinition.GlobalOptions.UndoLevels);
			Assert.False(CxGlobalOptionsDefinition.GlobalOptions.ShowSplash);
			Assert.Equal("Stand-in", CxGlobalOptionsDefinition.GlobalOptions.ConnectionName);
			// The values are put back to 20 and true and saved, so later tests and runs of the
			// designer start from them.
			CxGlobalOptionsDefinition.GlobalOptions.UndoLevelsStr = "20";
			CxGlobalOptionsDefinition.GlobalOptions.ShowSplashStr = true.ToString();
			CxGlobalOptionsDefinition.GlobalOptions.Save();
		}
	}
}
