/*
 * Drives the designer's File menu end to end through its menu items, with each modal dialog
 * answered by a Harness.OnModal handler that either sets a result or fills Mono's file dialog.
 * Each test builds a TestMainForm and calls Start to show it. Most then draw the same sample ETL
 * with DrawNightly, run one file job, and check the shared CxEtl.Etl, the window title and the
 * item counts of the flow views. CxEtl.Etl is one object shared by every window, so its state
 * carries from step to step. Each test ends with Close, which answers the save question with No so
 * nothing unsaved is written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using DevExpress.XtraBars;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>
	/// The designer's File jobs: New, Open (menu, a file dropped on a flow view, the command-line argument, Recent
	/// Files), Save, Save As, and Exit with the save question, through CxMainForm's menu items and its file dialogs.
	/// </summary>
	public class FileJobsTests
	{
		#region Helpers
		/// <summary>The designer started with the given plain command-line arguments, as Main passes them.</summary>
		class StartUpForm : TestMainForm
		{
			/// <summary>
			/// Called on the derived class so it reaches the inherited ExtractArguments; the
			/// command-line test calls it with a file before creating its form and with nothing
			/// afterwards.
			/// </summary>
			public static void Arguments(params string[] args)
			{
				// TestMainForm's static constructor passes no arguments; it has to run first
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestMainForm).TypeHandle);
				ExtractArguments(args);
			}
		}

		/// <summary>
		/// Reads a field by name, walking from the runtime type up through its base types.
		/// DeclaredOnly limits each lookup to one level, so private fields declared on CxMainForm
		/// are found although the instance is a subclass. An unknown name ends in ArgumentException
		/// carrying that name.
		/// </summary>
		static T Get<T>(object form, string name)
		{
			for (Type type = form.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (field != null) return (T)field.GetValue(form);
			}
			throw new ArgumentException(name);
		}

		/// <summary>Clicks a menu item as a user would.</summary>
		static void Click(BarItem item)
		{
			// Takes the ToolStripItem behind the bar item's first link from BarItemLink's
			// non-public m_ToolItem field, so the click runs through the same handler a mouse
			// click would.
			ToolStripItem toolItem = (ToolStripItem)typeof(BarItemLink).GetField("m_ToolItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item.Links[0]);
			toolItem.PerformClick();
			// Runs pending messages so work queued by the handler is done before the caller checks
			// results.
			Application.DoEvents();
		}

		/// <summary>
		/// Shows the designer. CxEtl.Etl outlives the window, so its current flow is put back on the main flow
		/// that the new window's first tab shows, as at the program's start.
		/// </summary>
		static void Start(CxMainForm form)
		{
			form.Show();
			Application.DoEvents();
			CxEtl.Etl.SetCurrentEtlFlow(NxEtlFlowType.MainFlow);
		}

		static void Click(CxMainForm form, string item)
		{
			Click(Get<BarItem>(form, item));
		}

		/// <summary>
		/// Answers Mono's open/save file dialog: types the path into the "File name" box and presses Open or Save.
		/// </summary>
		static void AnswerFileDialog(Form dialog, string path)
		{
			// Only an editable combo box of exactly the ComboBox type gets the path; subclasses
			// and DropDownList boxes are left alone.
			foreach (Control control in dialog.Controls)
				if (control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle != ComboBoxStyle.DropDownList)
					control.Text = path;
			// The button is matched by its caption. The box is filled in a separate first pass, so
			// the order of the controls doesn't matter.
			foreach (Control control in dialog.Controls)
				if (control is Button && (control.Text == "Open" || control.Text == "Save"))
					((Button)control).PerformClick();
		}

		/// <summary>Drops a file from a file manager on a flow view.</summary>
		static void Drop(CxEtlView view, string file)
		{
			// FileDrop data is an array of paths, here holding one file.
			DataObject data = new DataObject(DataFormats.FileDrop, new string[] { file });
			// OnDragDrop is protected on Control, so reflection calls it on the view directly,
			// running its drop handling without a real drag and with no keys held.
			typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(view, new object[] { new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy) });
		}

		/// <summary>
		/// The tests expect 4 here after DrawNightly in the main view (two actions, their condition
		/// and the comment) and 1 in the on-error view.
		/// </summary>
		static int Count(CxEtlView view)
		{
			int count = 0;
			foreach (object obj in view.Doc)
				count++;
			return count;
		}

		/// <summary>
		/// A new ETL through File > New, then two action types in two flows, a success condition and a comment.
		/// </summary>
		static void DrawNightly(CxMainForm form, string name)
		{
			// Any save question left over from earlier steps is answered No, so what was there is
			// dropped.
			using (Harness.OnModal(dialog => dialog.DialogResult = DialogResult.No))
				Click(form, "biFileNew");
			CxEtl etl = CxEtl.Etl;
			etl.Name = name;
			// Empty and Exe must be type names in the loaded action configuration; otherwise
			// FindType throws.
			CxAction start = new CxAction(etl, FindType("Empty"), new PointF(100, 100));
			start.ActionDefinition.Name = "Start";
			etl.AddAction(start);
			CxAction run = new CxAction(etl, FindType("Exe"), new PointF(300, 100));
			run.ActionDefinition.Name = "Run";
			etl.AddAction(run);
			etl.AddOneCondition(run, start, NxConditionType.OnSuccess);
			// The comment is tied to the main flow explicitly, while AddAction puts each action in
			// whichever flow is current.
			CxComment comment = new CxComment(etl.MainEtlFlow, new PointF(200, 250));
			comment.CommentDefinition.CommentText = "loads the night";
			etl.AddComment(comment);
			// Selecting the second tab makes the on-error flow current, so Alarm lands there.
			// Switching back to tab 0 restores the main flow for the steps that follow.
			Get<TabControl>(form, "tcEtlFlows").SelectedIndex = 1;
			CxAction alarm = new CxAction(etl, FindType("Exe"), new PointF(100, 100));
			alarm.ActionDefinition.Name = "Alarm";
			etl.AddAction(alarm);
			Get<TabControl>(form, "tcEtlFlows").SelectedIndex = 0;
		}

		/// <summary>
		/// Searches the configured action types by exact name and returns the first match; no match
		/// throws ArgumentException with the name.
		/// </summary>
		static CxActionType FindType(string name)
		{
			foreach (CxActionType type in CxActionConfig.ActionConfig.ActionTypeList)
				if (type.Name == name)
					return type;
			throw new ArgumentException(name);
		}

		/// <summary>Closes the designer, dropping unsaved changes.</summary>
		static void Close(CxMainForm form)
		{
			using (Harness.OnModal(dialog => dialog.DialogResult = DialogResult.No))
			{
				form.Close();
				Application.DoEvents();
			}
		}
		#endregion

		[Fact]
		public void NewAfterTheSaveQuestionGivesAnEmptyUntitledEtl()
		{
			using (TestMainForm form = new TestMainForm())
			{
				Start(form);
				DrawNightly(form, "Nightly");
				List<string> asked = new List<string>();
				// Records every modal title. With the drawing unsaved, New must ask exactly once,
				// and No discards the drawing instead of saving it.
				using (Harness.OnModal(dialog => { asked.Add(dialog.Text); dialog.DialogResult = DialogResult.No; }))
					Click(form, "biFileNew");

				Assert.Equal(new[] { "GS ETLFlowDesigner" }, asked.ToArray());
				// An empty ETL has no actions in either flow and nothing drawn in the main view,
				// and the title falls back to Untitled with .etlx.
				Assert.Equal(0, CxEtl.Etl.MainEtlFlow.ActionList.Count + CxEtl.Etl.OnErrorEtlFlow.ActionList.Count);
				Assert.Equal(0, Count(Get<CxEtlView>(form, "evMainFlow")));
				Assert.EndsWith(" - Untitled.etlx", form.Text);
				Close(form);
			}
		}

		[Fact]
		public void EtlSavedAsPlainXmlReopensIdenticalThroughFileOpen()
		{
			string file = Harness.TempFile("Nightly.etl");
			using (TestMainForm form = new TestMainForm())
			{
				Start(form);
				DrawNightly(form, "Nightly");
				// The whole ETL serialised before saving is the reference: reopening must
				// reproduce it string for string.
				string drawn = CxEtl.Etl.GenerateXml().OuterXml;
				using (Harness.OnModal(dialog => AnswerFileDialog(dialog, file)))
					Click(form, "biFileSaveAs");
				// A .etl name is written as readable XML that starts with the etl root element,
				// unlike the .etlx file in the next test.
				Assert.StartsWith("<etl>", File.ReadAllText(file));
				using (Harness.OnModal(dialog => dialog.DialogResult = DialogResult.No))
					Click(form, "biFileNew");

				// The New before this Open clears memory, so the comparison below can only pass if
				// the file is really read back.
				using (Harness.OnModal(dialog => AnswerFileDialog(dialog, file)))
					Click(form, "biFileOpen");

				Assert.Equal(drawn, CxEtl.Etl.GenerateXml().OuterXml);
				Assert.EndsWith(" - Nightly.etl", form.Text);
				Assert.Equal(4, Count(Get<CxEtlView>(form, "evMainFlow")));
				// The on-error view is counted after its tab is selected; it should hold only
				// Alarm.
				Get<TabControl>(form, "tcEtlFlows").SelectedIndex = 1;
				Assert.Equal(1, Count(Get<CxEtlView>(form, "evOnErrorFlow")));
				Close(form);
			}
		}

		[Fact]
		public void SaveOfANewEtlAsksItsNameAndWritesItEncrypted()
		{
			string file = Harness.TempFile("Weekly.etlx");
			using (TestMainForm form = new TestMainForm())
			{
				Start(form);
				// An empty name makes Save ask for one after the file is written.
				DrawNightly(form, "");
				List<string> asked = new List<string>();
				using (Harness.OnModal(dialog =>
				{
					asked.Add(dialog.Text);
					// Dialogs are told apart by type and title. The runnable properties dialog
					// gets the name, the Saving dialog is confirmed, and any other dialog is taken
					// to be the file dialog.
					if (dialog is CxAbstractRunnableDialog)
					{
						dialog.Controls.Find("edName", true)[0].Text = "Weekly";
						((Button)dialog.Controls.Find("btOk", true)[0]).PerformClick();
					}
					else if (dialog.Text == "Saving")
						dialog.DialogResult = DialogResult.OK;
					else
						AnswerFileDialog(dialog, file);
				}))
					Click(form, "biFileSave");

				// The order shows that Save on an untitled ETL goes through Save As first, then
				// the Saving confirmation, and only then asks for the name.
				Assert.Equal(new[] { "Save ETL File As", "Saving", "Main Flow Properties" }, asked.ToArray());
				Assert.Equal("Weekly", CxEtl.Etl.Name);
				string onDisk = File.ReadAllText(file);
				// The .etlx file is encrypted, so neither the ETL name nor an action name shows in
				// its text.
				Assert.DoesNotContain("Weekly", onDisk);
				Assert.DoesNotContain("Alarm", onDisk);
				Assert.False(CxEtl.Etl.Dirty);
				Assert.EndsWith(" - Weekly.etlx", form.Text);

				// The second Save must show no dialog at all, since any dialog would add a fourth
				// title, and it must leave the ETL clean.
				CxEtl.Etl.AddAction(new CxAction(CxEtl.Etl, FindType("Empty"), new PointF(100, 300)));
				using (Harness.OnModal(dialog => { asked.Add(dialog.Text); dialog.DialogResult = DialogResult.Cancel; }))
					Click(form, "biFileSave");
				Assert.Equal(3, asked.Count);
				Assert.False(CxEtl.Etl.Dirty);
				Close(form);
			}
		}

		[Fact]
		public void EncryptedEtlDroppedOnAFlowViewOpensIdentical()
		{
			string file = Harness.TempFile("Nightly.etlx");
			using (TestMainForm form = new TestMainForm())
			{
				Start(form);
				DrawNightly(form, "Nightly");
				string drawn = CxEtl.Etl.GenerateXml().OuterXml;
				// CxEtl.Save writes the .etlx file without any dialog, so the drop below has to
				// read the encrypted form.
				CxEtl.Etl.Save(file);
				using (Harness.OnModal(dialog => dialog.DialogResult = DialogResult.No))
					Click(form, "biFileNew");

				CxEtlView view = Get<CxEtlView>(form, "evMainFlow");
				// Dropping the file on the main view opens it in place of the new empty ETL, with
				// no Open dialog.
				Drop(view, file);

				Assert.Equal(drawn, CxEtl.Etl.GenerateXml().OuterXml);
				Assert.EndsWith(" - Nightly.etlx", form.Text);
				Assert.Equal(4, Count(view));
				Close(form);
			}
		}

		[Fact]
		public void FileWithAnUnknownActionTypeEndsInTheErrorDialog()
		{
			string file = Harness.TempFile("Odd.etl");
			// NoSuchType is not a configured action type, so loading fails on it.
			File.WriteAllText(file, "<etl><Name>Odd</Name><mainFlow><actions><action><Name>A</Name><typeName>NoSuchType</typeName></action></actions></mainFlow></etl>");
			using (TestMainForm form = new TestMainForm())
			{
				Start(form);
				List<string> shown = new List<string>();
				// Each modal is logged with its class name and the text of its edMessage control,
				// then dismissed with OK.
				using (Harness.OnModal(dialog => { shown.Add(dialog.GetType().Name + ": " + dialog.Controls.Find("edMessage", true)[0].Text); dialog.DialogResult = DialogResult.OK; }))
					Drop(Get<CxEtlView>(form, "evMainFlow"), file);

				// Exactly one CxErrorDialog and a window still shown: the failure is reported, and
				// the program carries on.
				Assert.Single(shown);
				Assert.StartsWith("CxErrorDialog: ", shown[0]);
				Assert.True(form.Visible);
				Close(form);
			}
		}

		[Fact]
		public void SavedFileIsListedInRecentFilesOfTheNextRunAndOpensFromThere()
		{
			string file = Harness.TempFile("Recent.etl");
			using (TestMainForm form = new TestMainForm())
			{
				Start(form);
				DrawNightly(form, "Recent");
				using (Harness.OnModal(dialog => AnswerFileDialog(dialog, file)))
					Click(form, "biFileSaveAs");
				Close(form);
			}
			// The second window is a new CxMainForm, so its recent list must come from something
			// that outlives the first window.
			using (TestMainForm form = new TestMainForm())
			{
				Start(form);
				// New empties the shared ETL, so the checks below prove the file is read again.
				using (Harness.OnModal(dialog => dialog.DialogResult = DialogResult.No))
					Click(form, "biFileNew");
				BarSubItem recent = Get<BarSubItem>(form, "biFileRecentFilesList");
				BarItem first = recent.ItemLinks[0].Item;
				// Entries are captioned with an ampersand access key, a number and the full path,
				// and the latest save comes first.
				Assert.Equal("&1. " + file, first.Caption);

				Click(first);

				Assert.Equal("Recent", CxEtl.Etl.Name);
				// The main flow holds two actions, Start and Run; Alarm is in the on-error flow.
				Assert.Equal(2, CxEtl.Etl.MainEtlFlow.ActionList.Count);
				Assert.EndsWith(" - Recent.etl", form.Text);
				Close(form);
			}
		}

		[Fact]
		public void PlainCommandLineArgumentIsOpenedAtStart()
		{
			string file = Harness.TempFile("StartUp.etl");
			File.WriteAllText(file, "<etl><Name>StartUp</Name><mainFlow><actions><action><Name>Only</Name><typeName>Empty</typeName><widget><x>50</x><y>50</y></widget></action></actions></mainFlow></etl>");
			// The path is set as the argument before the form exists, because the form picks it up
			// as it starts.
			StartUpForm.Arguments(file);
			// Start isn't used here, so the current flow is put back on the main flow by hand.
			CxEtl.Etl.CurrentEtlFlow = CxEtl.Etl.MainEtlFlow;
			try
			{
				using (StartUpForm form = new StartUpForm())
				{
					form.Show();
					Application.DoEvents();

					Assert.EndsWith(" - StartUp.etl", form.Text);
					Assert.NotNull(CxEtl.Etl.FindActionByName("Only"));
					Assert.Equal(1, Count(Get<CxEtlView>(form, "evMainFlow")));
					Close(form);
				}
			}
			finally
			{
				// Clears the argument even when an assertion fails, so later windows don't open
				// this file.
				StartUpForm.Arguments();
			}
		}

		[Fact]
		public void CancelOnTheSaveQuestionAtExitKeepsTheWindowAndTheEtl()
		{
			using (TestMainForm form = new TestMainForm())
			{
				Start(form);
				DrawNightly(form, "Nightly");
				List<string> asked = new List<string>();
				// Cancel on the save question at Exit must stop the exit: one question, the window
				// still visible, and the drawing still present and dirty.
				using (Harness.OnModal(dialog => { asked.Add(dialog.Text); dialog.DialogResult = DialogResult.Cancel; }))
					Click(form, "biFileExit");

				Assert.Single(asked);
				Assert.True(form.Visible);
				Assert.True(CxEtl.Etl.Dirty);
				Assert.NotNull(CxEtl.Etl.FindActionByName("Run"));
				Close(form);
				// Close answers No, so this time the window does go away.
				Assert.False(form.Visible);
			}
		}
	}
}
