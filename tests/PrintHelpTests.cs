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
		static void Log(string s) { File.AppendAllText("/tmp/print-work/dump.log", System.Diagnostics.Process.GetCurrentProcess().Id + " " + DateTime.Now.ToString("HH:mm:ss.fff") + " " + s + "\n"); }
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
			if (Environment.GetEnvironmentVariable("PRINT_EXPLORE") == null) return;
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(new CxExceptionHandler().OnThreadException);
			using (TestMainForm form = new TestMainForm())
			{
				form.Show();
				CxUtils.MainForm = form;
				Application.DoEvents();
				using (Harness.OnModal(f => { Dump(f, ""); f.DialogResult = DialogResult.No; }))
					Click(form, "biFileNew");
				CxEtl etl = CxEtl.Etl;
				CxActionType exe = CxActionConfig.ActionConfig.ActionTypeList.Cast<CxActionType>().First(t => t.Name == "Exe");
				CxAction run = new CxAction(etl, exe, new PointF(300, 100));
				run.ActionDefinition.Name = "Run";
				etl.AddAction(run);
				etl.Draw((CxEtlView)typeof(CxMainForm).GetProperty("CurrentView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
				Application.DoEvents();
				Log("TITLE " + form.Text);
				using (Harness.OnModal(f => { Log("MODAL " + f.Text);
					RadioButton r = (RadioButton)f.Controls.Find("radio_landscape", true)[0]; r.Checked = true; Application.DoEvents();
					((Button)f.Controls.Find("button_ok", true)[0]).PerformClick(); }))
					Click(form, "biFilePageSetup");
				using (Harness.OnModal(f => { Log("MODAL " + f.Text); Application.DoEvents(); Shot("preview");
					PrintDocument doc = ((PrintPreviewDialog)f).Document;
					Log("LANDSCAPE " + doc.DefaultPageSettings.Landscape);
					PreviewPrintController c = new PreviewPrintController();
					doc.PrintController = c; doc.Print();
					foreach (PreviewPageInfo page in c.GetPreviewPageInfo()) { Bitmap b = (Bitmap)page.Image; int n = 0; for (int x = 0; x < b.Width; x += 2) for (int y = 0; y < b.Height; y += 2) if (b.GetPixel(x, y).R < 128) n++; Log("PAGE " + page.PhysicalSize + " " + page.Image.Size + " dark " + n); }
					f.Close(); }))
					Click(form, "biFilePrintPreview");
				using (Harness.OnModal(f => { Log("MODAL " + f.Text + " " + f.GetType()); Dump(f, ""); Application.DoEvents(); Shot("print" + f.Text);
					if (f.Text == "Print") {
					foreach (CheckBox cb in Find<CheckBox>(f)) if (cb.Text.StartsWith("Print to")) cb.Checked = true;
					foreach (Button bt in Find<Button>(f)) if (bt.Text == "OK") bt.PerformClick(); }
					else if (f.Text == "Save As") { foreach (ComboBox cb in Find<ComboBox>(f)) if (cb.GetType() == typeof(ComboBox) && cb.DropDownStyle != ComboBoxStyle.DropDownList) cb.Text = "/tmp/print-work/flow.ps";
						foreach (Button bt in Find<Button>(f)) if (bt.Text == "Save") bt.PerformClick(); }
					else f.DialogResult = DialogResult.OK;
				 }))
					Click(form, "biFilePrint");
				Application.DoEvents();
				System.Threading.Thread.Sleep(2000);
				using (Harness.OnModal(f => { Log("MODAL " + f.Text); Dump(f, ""); Application.DoEvents(); Shot("register" + f.Text);
					if (f.Name == "CxRegistrationForm") {
						f.Controls.Find("edSN_2_1", true)[0].Text = "ABCD";
						f.BeginInvoke((MethodInvoker)delegate {
							try { ((Button)f.Controls.Find("btRegister", true)[0]).PerformClick(); } catch (Exception e) { Log("REG EX " + e.Message); Application.OnThreadException(e); }
							Log("AFTER REGISTER status " + f.Controls.Find("lbStatus", true)[0].Text);
							((Button)f.Controls.Find("btQuit", true)[0]).PerformClick();
							Log("AFTER QUIT");
						});
					} else if (f.GetType().Name == "MessageBoxForm") { foreach (Button bt in Find<Button>(f)) if (bt.Text == "Cancel") bt.PerformClick(); }
					else { foreach (Button bt in Find<Button>(f)) if (bt.Text == "Cancel" || bt.Text == "OK" || bt.Text == "&OK") { bt.PerformClick(); break; } }
				 }))
					Click(form, "biHelpRegister");
				Log("TITLE " + form.Text + " disposed " + form.IsDisposed);
				using (Harness.OnModal(f => { Dump(f, ""); f.DialogResult = DialogResult.No; }))
					form.Close();
			}
		}

		static System.Collections.Generic.IEnumerable<T> Find<T>(Control c) where T : Control
		{
			foreach (Control child in c.Controls) { if (child is T) yield return (T)child; foreach (T t in Find<T>(child)) yield return t; }
		}
	}
}
