/*
 * Drives the designer's File, Help and Tools menu items end to end. Each test builds a designer on
 * a new flow with one action, clicks items through the toolbar's underlying ToolStripItem found by
 * reflection, and answers any modal dialog inside a Harness.OnModal scope. Results are checked
 * afterwards: pages rendered by a preview controller, a PostScript file, labels read from the
 * about and registration forms, recorded help topics, and a child process's command line read from
 * /proc. The constructor and Dispose install the thread exception handler and put CxUtils.MainForm
 * back, so each test leaves that static state as it found it.
 */
using System;
using System.Collections.Generic;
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
	/// <summary>
	/// The designer's print, help and tools jobs behind the licence check, through the main form's menu items;
	/// dialogs are answered as a user would. Printing needs a printer that Mono sees (the CUPS PDF printer).
	/// </summary>
	public class PrintHelpTests : IDisposable
	{
		/// <summary>
		/// Kept in a field so that Dispose removes the same delegate, bound to the same
		/// CxExceptionHandler instance, that the constructor added.
		/// </summary>
		readonly System.Threading.ThreadExceptionEventHandler m_Handler = new CxExceptionHandler().OnThreadException;
		/// <summary>
		/// Captured when xUnit creates the class for a test, before Start replaces the main form.
		/// </summary>
		readonly Form m_MainForm = CxUtils.MainForm;

		public PrintHelpTests()
		{
			// as CxMainForm.Main does: an exception from a click goes to the program's error dialog
			Application.ThreadException += m_Handler;
		}

		public void Dispose()
		{
			// xUnit creates a new instance for each test and Application.ThreadException is
			// static, so without this removal the handlers would pile up across tests.
			Application.ThreadException -= m_Handler;
			// Start() sets the main form as Main does; the next test gets back what was there
			CxUtils.MainForm = m_MainForm;
		}

		#region Helpers
		/// <summary>The designer with its current view at hand; records the help topics it asks for.</summary>
		class Designer : TestMainForm
		{
			/// <summary>
			/// Each entry is the help URL and the topic joined by "::", in call order; the help
			/// test compares the whole list.
			/// </summary>
			public readonly List<string> HelpCalls = new List<string>();

			public CxEtlView View { get { return CurrentView; } }

			public override void ShowHelp(string helpTopic)
			{
				// Recorded before the base call, so the entry exists even if showing the help
				// fails.
				HelpCalls.Add(GetHelpUrl() + "::" + helpTopic);
				base.ShowHelp(helpTopic);
			}

			public void Click(string item)
			{
				// Reads a non-public instance field of CxMainForm by its name, such as
				// "biFileNew"; an unknown name makes GetField return null, and GetValue on it then
				// throws, so a misspelt item fails the test at once.
				Click((BarItem)typeof(CxMainForm).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this));
			}

			public void Click(BarItem item)
			{
				// The first link of the bar item holds its ToolStripItem in the private m_ToolItem
				// field; PerformClick on it runs the same handlers a user's click would.
				ToolStripItem toolItem = (ToolStripItem)typeof(BarItemLink).GetField("m_ToolItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item.Links[0]);
				toolItem.PerformClick();
				// Runs the messages the click left queued before the caller checks anything.
				Application.DoEvents();
			}

			public BarItem PaletteButton(string typeName)
			{
				// Only a link whose Tag is a CxActionType with that name matches; if none does,
				// the ArgumentException carries the missing type name.
				foreach (BarItemLink link in GetPaletteBar().ItemLinks)
					if (link.Item.Tag is CxActionType && ((CxActionType)link.Item.Tag).Name == typeName)
						return link.Item;
				throw new ArgumentException(typeName);
			}
		}

		/// <summary>The designer as Main leaves it, on a new flow with one action drawn in the main view.</summary>
		static Designer Start()
		{
			// Shown and set as the main form before the first click, so the menu work runs on a
			// visible window.
			Designer form = new Designer();
			form.Show();
			CxUtils.MainForm = form;
			Application.DoEvents();
			// Starting a new flow replaces whatever an earlier test left, and answering No to its
			// prompt keeps that flow from being written anywhere.
			using (Harness.OnModal(f => f.DialogResult = DialogResult.No))
				form.Click("biFileNew");
			// Uses the "Exe" type from the configured action types; First throws if no type has
			// that name.
			CxAction run = new CxAction(CxEtl.Etl, CxActionConfig.ActionConfig.ActionTypeList.Cast<CxActionType>().First(t => t.Name == "Exe"), new PointF(200, 100));
			run.ActionDefinition.Name = "Nightly load";
			CxEtl.Etl.AddAction(run);
			// Drawing the action gives the printed or previewed page something to render.
			CxEtl.Etl.Draw(form.View);
			Application.DoEvents();
			return form;
		}

		/// <summary>Closes the designer, not saving the changed flow, and leaves a new unchanged one behind.</summary>
		static void Close(Designer form)
		{
			// Clicking New first replaces the changed flow, with No answering its save prompt, so
			// the Close that follows raises no prompt of its own.
			using (Harness.OnModal(f => f.DialogResult = DialogResult.No))
			{
				form.Click("biFileNew");
				form.Close();
			}
		}

		/// <summary>Without a printer Mono has no page settings, and the preview hangs instead of failing.</summary>
		static void NeedPrinter()
		{
			// Failing here with a message avoids the hang that a preview without a printer would
			// cause.
			Assert.True(PrinterSettings.InstalledPrinters.Count > 0, "no printer: .ci/run sets up the CUPS PDF printer");
		}

		static IEnumerable<T> All<T>(Control parent) where T : Control
		{
			// Depth-first with each parent before its children, so First in ClickButton finds the
			// earliest match in that order.
			foreach (Control child in parent.Controls)
			{
				if (child is T) yield return (T)child;
				foreach (T t in All<T>(child)) yield return t;
			}
		}

		static T Named<T>(Control form, string name) where T : Control
		{
			// Find with searchAllChildren set looks into nested containers; indexing [0] throws
			// when no control has the name.
			return (T)form.Controls.Find(name, true)[0];
		}

		static void ClickButton(Form form, string text)
		{
			// Matches the button text exactly, including any & mnemonic marker.
			All<Button>(form).First(b => b.Text == text).PerformClick();
		}

		/// <summary>Command lines (split at NUL) of the processes this process started, by pid.</summary>
		static Dictionary<int, string[]> Children()
		{
			// Maps pid to argument list for each process whose parent is this one.
			Dictionary<int, string[]> children = new Dictionary<int, string[]>();
			string self = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
			foreach (string dir in Directory.GetDirectories("/proc"))
			{
				int pid;
				// Only numeric entries under /proc are processes; names such as "self" are
				// skipped.
				if (!int.TryParse(Path.GetFileName(dir), out pid)) continue;
				// A process can exit between the directory listing and the reads; the resulting
				// IOException skips it.
				try
				{
					string stat = File.ReadAllText(dir + "/stat");
					// For a stat line such as "1234 (mono) S 987 ...", the text after the last ")"
					// and its space splits into "S", "987", ..., so index 1 is the parent pid. The
					// last ")" is used because the command name inside the parentheses may itself
					// contain ")".
					if (stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] == self)
						children[pid] = File.ReadAllText(dir + "/cmdline").TrimEnd('\0').Split('\0');
				}
				catch (IOException) { }
			}
			return children;
		}
		#endregion

		[Fact]
		public void PreviewShowsTheFlowOnOnePageOfThePageSetUpBefore()
		{
			NeedPrinter();
			// Filled from the preview dialog while it is open and used after it has closed.
			PrintDocument shown = null;
			PreviewPrintController preview = new PreviewPrintController();
			using (Designer form = Start())
			{
				using (Harness.OnModal(f =>
				{
					// Page Setup gets landscape chosen and OK pressed; any other dialog is
					// cancelled.
					if (f.Text == "Page Setup")
					{
						Named<RadioButton>(f, "radio_landscape").Checked = true;
						Named<Button>(f, "button_ok").PerformClick();
					}
					else f.DialogResult = DialogResult.Cancel;
				}))
					form.Click("biFilePageSetup");
				using (Harness.OnModal(f =>
				{
					// Only the preview's Document is kept and the dialog is closed at once; the
					// pages are checked from that document afterwards.
					if (f is PrintPreviewDialog) shown = ((PrintPreviewDialog)f).Document;
					f.Close();
				}))
					form.Click("biFilePrintPreview");
				Assert.NotNull(shown);
				// the pages the preview shows, rendered again the way the preview control renders them
				shown.PrintController = preview;
				// PreviewPrintController renders each page to an image instead of sending it to
				// the printer.
				shown.Print();
				Close(form);
			}
			// Read after the designer has closed, this shows that the Page Setup choice reached
			// the document that was previewed.
			Assert.True(shown.DefaultPageSettings.Landscape);
			PreviewPageInfo[] pages = preview.GetPreviewPageInfo();
			// The whole flow has to fit on one page.
			Assert.Single(pages);
			Bitmap page = (Bitmap)pages[0].Image;
			int dark = 0;
			// Samples every second pixel in both directions, a quarter of the page, and counts
			// those with brightness under 0.5; one dark sample is enough to show that something
			// was drawn.
			for (int x = 0; x < page.Width; x += 2)
				for (int y = 0; y < page.Height; y += 2)
					if (page.GetPixel(x, y).GetBrightness() < 0.5f) dark++;
			Assert.True(dark > 0, "the page is blank");
		}

		[Fact]
		public void PrintToFileWritesTheFlowAsPostScript()
		{
			NeedPrinter();
			string file = Harness.TempFile("flow.ps");
			using (Designer form = Start())
			{
				using (Harness.OnModal(f =>
				{
					// The print dialog gets its print-to-file box checked (matched with its &
					// marker) and OK pressed; the Save As dialog that follows is given the file
					// name.
					if (f.Text == "Print")
					{
						All<CheckBox>(f).First(c => c.Text == "Print to fil&e").Checked = true;
						ClickButton(f, "OK");
					}
					else if (f.Text == "Save As")
					{
						// The file name box is the editable plain ComboBox; the exact type check
						// skips subclasses, and the DropDownList test skips lists that cannot be
						// typed into.
						All<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
						ClickButton(f, "Save");
					}
					else f.DialogResult = DialogResult.Cancel;
				}))
					form.Click("biFilePrint");
				Close(form);
			}
			string postScript = File.ReadAllText(file);
			// "%!PS" begins a PostScript file, and the "%%Pages: 1" comment shows that exactly one
			// page was written.
			Assert.StartsWith("%!PS", postScript);
			Assert.Contains("%%Pages: 1", postScript);
		}

		[Fact]
		public void AboutBoxNamesTheProductItsVersionAndTheRuntime()
		{
			// Read inside the handler while the about form exists, and asserted only after the
			// designer has closed.
			string title = null, product = null, version = null, runtime = null;
			Image icon = null;
			using (Designer form = Start())
			{
				using (Harness.OnModal(f =>
				{
					if (f is CxAbstractAboutForm)
					{
						title = f.Text;
						product = Named<Label>(f, "lbProductName").Text;
						version = Named<Label>(f, "lbVersion").Text;
						runtime = Named<Label>(f, "lbNetVersion").Text;
						icon = Named<PictureBox>(f, "pbAppIcon").Image;
					}
					// OK closes every dialog that appears, whether or not it is the about box.
					f.DialogResult = DialogResult.OK;
				}))
					form.Click("biHelpAbout");
				Close(form);
			}
			Assert.Equal("About GS ETL Flow Designer...", title);
			Assert.Equal("GS ETL Flow Designer", product);
			// Only the start of the version text is fixed; anything after it is free.
			Assert.StartsWith("Version 1.0.0", version);
			Assert.StartsWith("Running under .NET Framework v4.", runtime);
			Assert.NotNull(icon);
		}

		[Fact]
		public void RegisterRefusesTheKeyAndTheTitleStays()
		{
			// Set inside the modal handler and the posted delegate, then asserted after the click
			// returns.
			string error = null, status = null;
			bool askedToSave = false;
			using (Designer form = Start())
			{
				string title = form.Text;
				using (Harness.OnModal(f =>
				{
					if (f is CxRegistrationForm)
					{
						// Fills the key boxes with values that the program has to refuse.
						foreach (string box in new string[] { "edSN_2_1", "edSN_2_2", "edSN_2_3" })
							Named<TextBox>(f, box).Text = "7K2Q";
						Named<TextBox>(f, "edSN_2_4").Text = "9X";
						// Posted with BeginInvoke so that it runs on a later turn of the message
						// loop, after the registration form is showing; the error dialog raised by
						// the click is then answered by this same handler.
						f.BeginInvoke((MethodInvoker)delegate
						{
							// a click's exception goes where the message loop sends it
							try { Named<Button>(f, "btRegister").PerformClick(); }
							catch (Exception e) { Application.OnThreadException(e); }
							status = Named<Label>(f, "lbStatus").Text;
							// Quitting raises the save prompt that the last branch cancels.
							Named<Button>(f, "btQuit").PerformClick();
						});
					}
					else if (f.Name == "CxErrorDialog")
					{
						error = Named<TextBox>(f, "edMessage").Text;
						f.DialogResult = DialogResult.OK;
					}
					else
					{
						// quitting an unregistered copy asks to save the changed flow: Cancel stays in the program
						askedToSave = true;
						ClickButton(f, "Cancel");
					}
				}))
					form.Click("biHelpRegister");
				// The error text comes from the program's error dialog, and the status label is
				// read after the refused click.
				Assert.Equal("Registration code is invalid", error);
				Assert.Equal("unregistered", status);
				Assert.True(askedToSave);
				// Cancel on the save prompt kept the designer open, and its title is unchanged by
				// the refused key.
				Assert.False(form.IsDisposed);
				Assert.Equal(title, form.Text);
				Close(form);
			}
		}

		[Fact]
		public void HelpAsksForTheTopicOfTheModeOrOfTheChosenActionType()
		{
			using (Designer form = Start())
			{
				// With nothing chosen, help asks for the mode's topic; after the Exe palette
				// button is clicked, the next call asks for that action type's topic.
				form.Click("biHelpHelp");
				form.Click(form.PaletteButton("Exe"));
				form.Click("biHelpHelp");
				// The help file is expected beside the running executable.
				string helpFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ETLRunner_Help.chm");
				Assert.Equal(new string[] { helpFile + "::Using GS ETLFlowDesigner_0_0.htm", helpFile + "::Using GS ETLFlowDesigner_1_6_2_2.htm" }, form.HelpCalls);
				Close(form);
			}
		}

		[Fact]
		public void LogViewerItemStartsTheViewerBesideTheProgramWithTheDefaultConnection()
		{
			// GlobalOptions is static and shared, so the old connection is put back in the finally
			// block even when the test fails.
			CxServerConnectionDefinition old = CxGlobalOptionsDefinition.GlobalOptions.Connection;
			CxServerConnectionDefinition connection = new CxServerConnectionDefinition();
			connection.Name = "Night server";
			CxGlobalOptionsDefinition.GlobalOptions.Connection = connection;
			string[] started = null;
			try
			{
				using (Designer form = Start())
				{
					// Snapshot taken before the click, so only processes started by the click
					// count.
					Dictionary<int, string[]> before = Children();
					form.Click("biToolsEtlLogViewer");
					// Polls up to 100 times at 100 ms, about ten seconds, and stops once the
					// viewer appears; it is killed at once so it does not outlive the test.
					for (int i = 0; i < 100 && started == null; i++)
					{
						System.Threading.Thread.Sleep(100);
						foreach (KeyValuePair<int, string[]> child in Children())
							if (!before.ContainsKey(child.Key) && child.Value.Any(a => a.EndsWith("EtlLogViewer.exe")))
							{
								started = child.Value;
								System.Diagnostics.Process.GetProcessById(child.Key).Kill();
							}
					}
					Close(form);
				}
			}
			finally
			{
				CxGlobalOptionsDefinition.GlobalOptions.Connection = old;
			}
			Assert.NotNull(started);
			string exe = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "EtlLogViewer.exe");
			// SkipWhile drops anything before the viewer's path, such as a runtime launcher:
			// ["mono", exe, "Night server"] becomes [exe, "Night server"]. That shows the viewer
			// got the connection's name as its only argument.
			Assert.Equal(new string[] { exe, "Night server" }, started.SkipWhile(a => a != exe).ToArray());
		}
	}
}
