using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using DevExpress.XtraBars;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>
	/// The designer's jobs on the server (File > Open Remote, Save As Remote, Upload, Download, WorkFlow > Validate,
	/// Run, the server properties), against the stand-in server set as the default server connection.
	/// </summary>
	public class RemoteJobsTests : IClassFixture<EtlServer>
	{
		readonly EtlServer m_Server;

		public RemoteJobsTests(EtlServer server) { m_Server = server; }

		static T Find<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		static void Log(string text) { File.AppendAllText("/tmp/remote-work/debug.log", text + "\n"); }

		static string CollectText(Control control)
		{
			string text = control.Text;
			foreach (Control child in control.Controls)
				text += " " + CollectText(child);
			return text;
		}

		static void Dump(Control c, string indent)
		{
			Log(indent + c.GetType().FullName + " name=" + c.Name + " text=" + c.Text + " visible=" + c.Visible);
			foreach (Control child in c.Controls) Dump(child, indent + "  ");
		}

		/// <summary>Clicks a menu item of the main window as a user would.</summary>
		static void Click(CxMainForm form, string item)
		{
			BarItem barItem = (BarItem)typeof(CxMainForm).GetField(item, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
			ToolStripItem toolItem = (ToolStripItem)typeof(BarItemLink).GetField("m_ToolItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(barItem.Links[0]);
			toolItem.PerformClick();
			Application.DoEvents();
		}

		static void Later(Form form, Action steps)
		{
			form.BeginInvoke((MethodInvoker)delegate { try { steps(); } catch (Exception e) { Log("LATER: " + e); } });
		}

		/// <summary>File > New, dropping unsaved changes; the stand-in server is the default server connection.</summary>
		void NewEtl(CxMainForm form, string name)
		{
			using (Harness.OnModal(f => Harness.Close(f, DialogResult.No)))
				Click(form, "biFileNew");
			CxServerConnectionDefinition server = (CxServerConnectionDefinition)CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].FindConnectionByName("Stand-in");
			if (server == null)
			{
				server = m_Server.Connection("Stand-in");
				CxEtl.Etl.ConnectionManager[NxConnectionType.ServerConnection].Add(server);
			}
			server.Port = m_Server.Port.ToString();
			CxGlobalOptionsDefinition.GlobalOptions.Connection = server;
			CxEtl.Etl.Name = name;
		}

		static void Shot(string name)
		{
			System.Diagnostics.Process.Start("sh", "-c \"sleep 1; xwininfo -root -tree > /tmp/remote-work/" + name + ".tree; xwininfo -name \\\"Upload Files\\\" >> /tmp/remote-work/" + name + ".tree; import -window root /tmp/remote-work/" + name + ".png\"");
			DateTime until = DateTime.Now.AddSeconds(2);
			while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
		}

		[Fact]
		public void UploadReplacesTheServersOlderCopyUnderIfDateLater()
		{
			Directory.CreateDirectory("/tmp/remote-work");
			using (TestMainForm form = new TestMainForm())
			{
				form.Show();
				CxUtils.MainForm = form;
				Application.DoEvents();
				NewEtl(form, "Upload");
				string etlFile = Harness.TempFile("upload.etl");
				string script = Path.Combine(Path.GetDirectoryName(etlFile), "load.sql");
				File.WriteAllText(script, "insert into target select * from source");
				CxAction action = CxActionConfig.ActionConfig.CreateActionByTypeName(CxEtl.Etl, "MsSql");
				action.ActionDefinition.Name = "Load";
				CxAbstractDefinition definition = (CxAbstractDefinition)action.ActionDefinition;
				definition["File"] = "true";
				definition["Script"] = "false";
				definition["FileName"] = "load.sql";
				CxEtl.Etl.AddAction(action);
				CxEtl.Etl.Save(etlFile);

				string remote = Path.Combine(m_Server.Root, "load.sql");
				File.WriteAllText(remote, "old");
				File.SetLastWriteTime(remote, DateTime.Now.AddDays(-1));

				using (Harness.OnModal(f =>
				{
					Log("modal " + f.GetType().Name + " [" + f.Text + "] " + CollectText(f));
					if (f is CxUploadFileListForm)
					{
						Dump(f, "");
						Log("bounds " + f.Bounds + " " + f.WindowState + " " + f.Visible); Later(f, delegate { Shot("upload"); Find<Button>(f, "btTransfer").PerformClick(); Shot("upload2"); Find<Button>(f, "btCancel").PerformClick(); });
					}
					else
						Harness.Close(f, DialogResult.OK);
				}))
					Click(form, "biFileUploadEtlFiles");
				Assert.Equal("insert into target select * from source", File.ReadAllText(remote));
				Assert.True(File.Exists(Path.Combine(m_Server.Root, "upload.etl")));
				form.Close();
			}
		}

		[Fact]
		public void RemoteSaveThenOpenReturnsTheSameEtl()
		{
			Directory.CreateDirectory("/tmp/remote-work");
			using (TestMainForm form = new TestMainForm())
			{
				form.Show();
				CxUtils.MainForm = form;
				Application.DoEvents();
				NewEtl(form, "Remote round trip");
				CxAction action = CxActionConfig.ActionConfig.CreateActionByTypeName(CxEtl.Etl, "Exe");
				action.ActionDefinition.Name = "Run report";
				CxEtl.Etl.AddAction(action);

				using (Harness.OnModal(f =>
				{
					Log("modal " + f.GetType().Name + " [" + f.Text + "] " + CollectText(f));
					if (f is CxSaveRemoteFileForm)
					{
						Dump(f, "");
						Find<Control>(f, "edRemoteFile").Text = "round.etlx";
						Later(f, delegate { Shot("save"); Find<Button>(f, "btFile").PerformClick(); });
					}
					else
						Harness.Close(f, DialogResult.OK);
				}))
					Click(form, "biFileSaveAsRemote");
				Log("title " + form.Text);
				string saved = Path.Combine(m_Server.Root, "round.etlx");
				Assert.True(File.Exists(saved));
				Assert.DoesNotContain("Run report", File.ReadAllText(saved));

				NewEtl(form, "");
				using (Harness.OnModal(f =>
				{
					Log("modal " + f.GetType().Name + " [" + f.Text + "] " + CollectText(f));
					if (f is CxOpenRemoteFileForm)
					{
						TreeView files = Find<TreeView>(f, "tvRemoteFiles");
						foreach (TreeNode node in files.Nodes)
							if (node.Text == "round.etlx")
								files.SelectedNode = node;
						Find<Control>(f, "edRemoteFile").Text = "round.etlx";
						Later(f, delegate { Find<Button>(f, "btFile").PerformClick(); });
					}
					else
						Harness.Close(f, DialogResult.OK);
				}))
					Click(form, "biFileOpenRemote");
				Log("title " + form.Text);
				Assert.Equal("Remote round trip", CxEtl.Etl.Name);
				Assert.Contains("[Remote file] round.etlx", form.Text);
				form.Close();
			}
		}
	}
}
