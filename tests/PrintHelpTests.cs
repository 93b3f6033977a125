using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using DevExpress.XtraBars;
using Xunit;

namespace DalvoTra.Tests
{
	public class PrintHelpTests
	{
		static void Log(string s) { File.AppendAllText("/tmp/print-work/dump.log", s + "\n"); }
		static void Dump(Control c, string indent)
		{
			Log(indent + c.GetType().FullName + " name=" + c.Name + " text=" + c.Text + " visible=" + c.Visible);
			foreach (Control child in c.Controls) Dump(child, indent + "  ");
		}

		static void Click(CxMainForm form, string item)
		{
			BarItem barItem = (BarItem)typeof(CxMainForm).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			ToolStripItem toolItem = (ToolStripItem)typeof(BarItemLink).GetField("m_ToolItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(barItem.Links[0]);
			toolItem.PerformClick();
			Application.DoEvents();
		}

		static void Shot(string name)
		{
			System.Diagnostics.Process.Start("import", "-window root /tmp/print-work/" + name + ".png").WaitForExit();
		}

		[Fact]
		public void Explore()
		{
			using (TestMainForm form = new TestMainForm())
			{
				form.Show();
				Application.DoEvents();
				using (Harness.OnModal(f => { Dump(f, ""); f.DialogResult = DialogResult.No; }))
					Click(form, "biFileNew");
				CxEtl etl = CxEtl.Etl;
				CxActionType exe = CxActionConfig.ActionConfig.ActionTypeList.Cast<CxActionType>().First(t => t.Name == "Exe");
				CxAction run = new CxAction(etl, exe, new PointF(300, 100));
				run.ActionDefinition.Name = "Run";
				etl.AddAction(run);
				Application.DoEvents();
				Log("TITLE " + form.Text);
				Shot("main");
				using (Harness.OnModal(f => { Dump(f, ""); Application.DoEvents(); Shot("pagesetup"); f.DialogResult = DialogResult.OK; }))
					Click(form, "biFilePageSetup");
				using (Harness.OnModal(f => { Dump(f, ""); Application.DoEvents(); Shot("preview"); f.Close(); }))
					Click(form, "biFilePrintPreview");
				using (Harness.OnModal(f => { Dump(f, ""); Application.DoEvents(); Shot("print"); f.DialogResult = DialogResult.Cancel; }))
					Click(form, "biFilePrint");
				using (Harness.OnModal(f => { Dump(f, ""); Application.DoEvents(); Shot("about"); f.DialogResult = DialogResult.OK; }))
					Click(form, "biHelpAbout");
				using (Harness.OnModal(f => { Dump(f, ""); Application.DoEvents(); Shot("register"); f.DialogResult = DialogResult.Cancel; }))
					Click(form, "biHelpRegister");
				Log("TITLE " + form.Text);
				Click(form, "biHelpHelp");
				form.Close();
			}
		}
	}
}
