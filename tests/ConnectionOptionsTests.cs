using System;
using System.IO;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>
	/// The designer's Tools menu jobs (connection lists, ETL Options, Configure) and File > Export / Import,
	/// through the classes its handlers call, answering their dialogs as a user would.
	/// </summary>
	public class ConnectionOptionsTests : IClassFixture<EtlServer>
	{
		readonly EtlServer m_Server;

		public ConnectionOptionsTests(EtlServer server) { m_Server = server; }

		static T Find<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		static void Log(Form form) { File.AppendAllText("/tmp/conn-debug.log", form.GetType().Name + " " + form.Name + " [" + form.Text + "] " + CollectText(form) + "\n"); }

		/// <summary>Clicks a button, first bringing its tab page to the front as a user would.</summary>
		static void Click(Control form, string name)
		{
			Button button = Find<Button>(form, name);
			for (Control parent = button.Parent; parent != null; parent = parent.Parent)
				if (parent is TabPage)
					((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
			button.PerformClick();
		}

		/// <summary>Runs the steps after the handler returns, so that a step may open a nested modal dialog.</summary>
		static void Later(Form form, Action steps)
		{
			form.BeginInvoke((MethodInvoker)delegate { try { steps(); } catch (Exception e) { File.AppendAllText("/tmp/conn-debug.log", "LATER: " + e.GetType().Name + ": " + e.Message + "\n"); } });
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

		/// <summary>An SQL Server connection entered in the database connection dialog.</summary>
		static void FillSqlServerConnection(Form dialog, string name)
		{
			Find<TextBox>(dialog, "edName").Text = name;
			ComboBox driverType = Find<ComboBox>(dialog, "cbJdbcDriverType1");
			foreach (object item in driverType.Items)
				if (item.ToString() == "SQL Server")
					driverType.SelectedItem = item;
			Find<TextBox>(dialog, "edMsSqlHost").Text = "dbhost";
			Find<TextBox>(dialog, "edMsSqlDatabase").Text = "dwh";
			Find<TextBox>(dialog, "edMsSqlUser").Text = "etl";
			Find<TextBox>(dialog, "edMsSqlPassword").Text = "secret";
			Find<TextBox>(dialog, "edMsSqlConfirmPassword").Text = "secret";
		}

		static CxDbConnectionDefinition AddDbConnection(string name)
		{
			CxDbConnectionDefinition connection = new CxDbConnectionDefinition(NxJdbcDriverType.SqlServer, "etl", "secret", "dbhost");
			connection.Name = name;
			CxEtl.Etl.ConnectionManager[NxConnectionType.DbConnection].Add(connection);
			return connection;
		}


		static string s_Port;
		static void FillAll(Form dialog, string name)
		{
			Find<TextBox>(dialog, "edName").Text = name;
			foreach (Control c in AllControls(dialog))
			{
				if (!c.Enabled || !c.Name.StartsWith("ed") && !c.Name.StartsWith("cb")) continue;
				if (c is DevExpress.XtraEditors.ComboBox && ((DevExpress.XtraEditors.ComboBox)c).Properties.Items.Count > 0)
					((DevExpress.XtraEditors.ComboBox)c).SelectedIndex = 0;
				else if (c is TextBox && c.Text == "" && c.Name != "edDescription" )
					c.Text = c.Name.Contains("Port") ? s_Port : c.Name == "edHost" ? "127.0.0.1" : c.Name.Contains("Password") ? "pw" : c.Name.Contains("Server_Name") ? "localhost" : c.Name.Contains("Command") ? "pmcmd" : c.Name.Contains("BinDirectory") ? "." : "x";
				else if (c is ComboBox && ((ComboBox)c).Items.Count > 0 && ((ComboBox)c).SelectedIndex < 0)
					((ComboBox)c).SelectedIndex = 0;
				else if (c is ComboBox && c.Text == "")
					c.Text = "x";
				else if (c is DevExpress.XtraEditors.ComboBox && ((DevExpress.XtraEditors.ComboBox)c).Properties.Items.Count > 0)
					((DevExpress.XtraEditors.ComboBox)c).SelectedIndex = 0;
			}
		}

		[Fact]
		public void ExploreAllTypes()
		{
			NewEtl("All");
			s_Port = m_Server.Port.ToString();
			File.WriteAllText(Path.Combine(m_Server.Root, "pmcmd"), "");
			AddDbConnection("Repo db");
			string messages = "";
			foreach (NxConnectionType type in Enum.GetValues(typeof(NxConnectionType)))
			{
				using (Harness.OnModal(form =>
				{
					Log(form);
					if (form is CxConnectionListDialog)
						Later(form, delegate { Click(form, "btNew"); File.AppendAllText("/tmp/conn-debug.log", "items " + Find<ListBox>(form, "lxConnections").Items.Count + "\n"); Find<ListBox>(form, "lxConnections").SelectedItem = CxEtl.Etl.ConnectionManager.FindConnectionByName("New " + type, NxConnectionTypeLevel.All); Click(form, "btEdit"); Click(form, "btValidate"); Click(form, "btDelete"); Click(form, "btOk"); });
					else if (form is CxAbstractConnectionDialog)
					{
						if (Find<TextBox>(form, "edName").Text == "") FillAll(form, "New " + type);
						Click(form, "btOk");
					}
					else
					{
						messages += type + ": " + form.Text + "|";
						Harness.Close(form, DialogResult.OK);
					}
				}))
					CxEtl.Etl.EditConnections(type);
			}
			File.AppendAllText("/tmp/conn-debug.log", "MESSAGES " + messages + "\n");
		}

		[Fact]
		public void ConnectionsOfTwoTypesAreCreatedValidatedAndSavedWhereTheyBelong()
		{
			NewEtl("Connections");
			string validated = null;
			using (Harness.OnModal(form =>
			{
				Log(form);
				if (form is CxConnectionListDialog && form.Text.StartsWith("Database"))
					Later(form, delegate { Click(form, "btNew"); Click(form, "btValidate"); Click(form, "btOk"); });
				else if (form is CxConnectionListDialog)
					Later(form, delegate { Click(form, "btNew"); Click(form, "btOk"); });
				else if (form is CxDbConnectionDialog)
				{
					FillSqlServerConnection(form, "Warehouse");
					Click(form, "btOk");
				}
				else if (form is CxServerConnectionDialog)
				{
					Find<TextBox>(form, "edName").Text = "Second server";
					Find<TextBox>(form, "edHost").Text = "127.0.0.1";
					Find<TextBox>(form, "edPort").Text = m_Server.Port.ToString();
					Click(form, "btOk");
				}
				else
				{
					validated = form.Text;
					Harness.Close(form, DialogResult.OK);
				}
			}))
			{
				CxEtl.Etl.EditConnections(NxConnectionType.DbConnection);
				CxEtl.Etl.EditConnections(NxConnectionType.ServerConnection);
			}
			Assert.Equal("Validation Successful", validated);
			Assert.True(CxEtl.Etl.Dirty);

			string file = Harness.TempFile("connections.etl");
			CxEtl.Etl.Save(file);
			Assert.Contains("Warehouse", File.ReadAllText(file));
			Assert.DoesNotContain("Second server", File.ReadAllText(file));
			Assert.True(File.Exists(CxUtils.GetFamilyXmlFileName()));

			CxEtl.Etl.Init();
			CxEtl.Etl.Open(file);
			CxDbConnectionDefinition warehouse = (CxDbConnectionDefinition)CxEtl.Etl.ConnectionManager.FindConnectionByName("Warehouse", NxConnectionTypeLevel.EtlFile);
			Assert.Equal("dbhost", warehouse.MsSqlHost);
			Assert.Equal("dwh", warehouse.MsSqlDatabase);
			CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].Clear();
			CxGlobalOptionsDefinition.Init();
			Assert.NotNull(CxEtl.Etl.ConnectionManager.FindConnectionByName("Second server", NxConnectionTypeLevel.System));
		}

		static string CollectText(Control control)
		{
			string text = control.Text;
			foreach (Control child in control.Controls)
				text += " " + CollectText(child);
			return text;
		}

		[Fact]
		public void ConnectionUsedByTheLogOptionsIsRefusedOnDeleteWithTheFixOffered()
		{
			NewEtl("In use");
			CxDbConnectionDefinition used = AddDbConnection("Log db");
			AddDbConnection("Other db");
			CxEtl.Etl.Options.LogOptions.ConnectionName = "Log db";

			ExObjectIsUsedException refused = Assert.Throws<ExObjectIsUsedException>(() => CxEtl.Etl.ConnectionManager[NxConnectionType.DbConnection].Remove(used));
			Assert.Contains("Log db", refused.Message);
			Assert.NotNull(refused.FixingDeed);

			// The fix opens the ETL options, where the log goes to the other connection; then the delete passes.
			using (Harness.OnModal(form =>
			{
				Log(form);
				Find<DevExpress.XtraEditors.ComboBox>(form, "cbLog__ConnectionName").Text = "Other db";
				Find<CheckBox>(form, "cbNotifier__Used").Checked = false;
				Find<TextBox>(form, "edBcp").Text = "bcp";
				Find<TextBox>(form, "edOracle_Loader").Text = "sqlldr";
				Click(form, "btOk");
			}))
				refused.FixingDeed();
			Assert.Equal("Other db", CxEtl.Etl.Options.LogOptions.ConnectionName);
			CxEtl.Etl.ConnectionManager[NxConnectionType.DbConnection].Remove(used);
			Assert.Null(CxEtl.Etl.ConnectionManager.FindConnectionByName("Log db", NxConnectionTypeLevel.EtlFile));
		}

		[Fact]
		public void EtlOptionsSurviveSaveAndReopen()
		{
			NewEtl("Options");
			AddDbConnection("Log db");
			using (Harness.OnModal(form =>
			{
				Log(form);
				if (form is CxOptionsDialog)
				{
					Find<DevExpress.XtraEditors.ComboBox>(form, "cbLog__ConnectionName").Text = "Log db";
					Find<TextBox>(form, "edLog__Table_Prefix").Text = "dw_";
					Find<CheckBox>(form, "cbNotifier__Used").Checked = true;
					Find<TextBox>(form, "edNotifier__Smtp_Host").Text = "mail.example";
					Find<TextBox>(form, "edNotifier__From").Text = "etl@mail.example";
					Find<TextBox>(form, "edTiming__TimeScaleStep").Text = "5";
					Find<TextBox>(form, "edBcp").Text = "/usr/bin/bcp";
					Find<TextBox>(form, "edOracle_Loader").Text = "/usr/bin/sqlldr";
					Later(form, delegate
					{
						Click(form, "btAddMailingList");
						Click(form, "btAddEvent");
						Click(form, "btAddOption");
						Click(form, "btOk");
					});
				}
				else if (form.Name == "CxMailingListDialog")
				{
					Find<TextBox>(form, "edName").Text = "Operators";
					Find<TextBox>(form, "edAddresses").Text = "ops@mail.example";
					Click(form, "btOk");
				}
				else if (form.Name == "CxMailingEventDialog")
				{
					ListBox lists = Find<ListBox>(form, "lxMailingLists");
					lists.SelectedIndex = 0;
					Click(form, "btOk");
				}
				else if (form.Name == "CxOptionDialog")
				{
					Find<TextBox>(form, "edName").Text = "REGION";
					Find<TextBox>(form, "edValue").Text = "EMEA";
					Click(form, "btOk");
				}
				else
					Harness.Close(form, DialogResult.OK);
			}))
				Assert.True(CxEtl.Etl.Options.Edit());

			string file = Harness.TempFile("options.etlx");
			CxEtl.Etl.Save(file);
			CxEtl.Etl.Init();
			CxEtl.Etl.Open(file);

			CxOptionsDefinition options = CxEtl.Etl.Options;
			Assert.Equal("Log db", options.LogOptions.ConnectionName);
			Assert.Equal("dw_", options.LogOptions.Table_Prefix);
			Assert.Equal("mail.example", options.NotifierOptions.Smtp_Host);
			Assert.Single(options.NotifierOptions.MailingLists);
			Assert.Single(options.NotifierOptions.MailingEvents);
			Assert.Equal("5", options.TimingOptions.TimeScaleStep);
			Assert.Equal("/usr/bin/bcp", options.OtherOptions.Bcp);
			Assert.Single(options.UserDefinedOptions.Options);
		}

		[Fact]
		public void ExportedConnectionsAndOptionsImportIntoANewEtl()
		{
			NewEtl("Exporter");
			AddDbConnection("Warehouse");
			CxEtl.Etl.Options.LogOptions.ConnectionName = "Warehouse";
			CxEtl.Etl.Options.LogOptions.Table_Prefix = "dw_";
			string file = Harness.TempFile("exported.etlx");

			using (Harness.OnModal(form =>
			{
				Log(form);
				if (form is CxConnectionExportDialog)
					Click(form, "btOk");
				else
					AnswerFileDialog(form, file);
			}))
				CxConnectionExportImportDefinition.Export();
			Assert.True(File.Exists(file));

			NewEtl("Importer");
			using (Harness.OnModal(form =>
			{
				Log(form);
				if (form is CxConnectionImportDialog)
				{
					Click(form, "btSelectAll");
					Click(form, "btOk");
				}
				else
					AnswerFileDialog(form, file);
			}))
				CxConnectionExportImportDefinition.Import();
			Assert.NotNull(CxEtl.Etl.ConnectionManager.FindConnectionByName("Warehouse", NxConnectionTypeLevel.EtlFile));
			Assert.Equal("Warehouse", CxEtl.Etl.Options.LogOptions.ConnectionName);
			Assert.Equal("dw_", CxEtl.Etl.Options.LogOptions.Table_Prefix);
		}

		/// <summary>Types the file name into an open or save file dialog and accepts it.</summary>
		static void AnswerFileDialog(Form form, string file)
		{
			Button accept = null;
			foreach (Control control in AllControls(form))
				if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
					control.Text = file;
				else if (control is Button && (control.Text.Replace("&", "") == "Open" || control.Text.Replace("&", "") == "Save"))
					accept = (Button)control;
			accept.PerformClick();
		}

		static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				yield return control;
				foreach (Control child in AllControls(control))
					yield return child;
			}
		}

		[Fact]
		public void ConfigureValuesAreKeptAcrossARestart()
		{
			NewEtl("Configure");
			using (Harness.OnModal(form =>
			{
				Log(form);
				Find<NumericUpDown>(form, "edUndoLevelsStr").Value = 7;
				Find<DevExpress.XtraEditors.ComboBox>(form, "cbConnectionName").Text = "Stand-in";
				Find<CheckBox>(form, "cbShowSplashStr").Checked = false;
				Click(form, "btOk");
			}))
				Assert.True(CxGlobalOptionsDefinition.GlobalOptions.Edit());

			CxGlobalOptionsDefinition.GlobalOptions.UndoLevelsStr = "20";
			CxGlobalOptionsDefinition.GlobalOptions.ShowSplashStr = true.ToString();
			CxGlobalOptionsDefinition.GlobalOptions.Connection = null;
			CxGlobalOptionsDefinition.Init();

			Assert.Equal(7, CxGlobalOptionsDefinition.GlobalOptions.UndoLevels);
			Assert.False(CxGlobalOptionsDefinition.GlobalOptions.ShowSplash);
			Assert.Equal("Stand-in", CxGlobalOptionsDefinition.GlobalOptions.ConnectionName);
		}
	}
}
