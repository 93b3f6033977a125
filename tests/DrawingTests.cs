/*
 * Tests drawing and editing of flows in Designer, a TestMainForm subclass that exposes the
 * protected current view, flow tabs and zoom box and reaches private bar items by field name. Its
 * Click presses the ToolStripItem behind a bar item's first link and then pumps messages.
 * ClickView and Drop call the view's protected mouse and drag handlers with the real cursor on the
 * same point, and Draw joins a palette click, a view click and a name dialog into one new Empty
 * action. Open makes the main flow current, shows the form and runs File > New answering No.
 * Disposing a Designer closes it, answering No to saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using DevExpress.XtraBars;
using Northwoods.Go;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>
	/// Drawing and editing the flows in the designer behind the licence check: the palette, the flow views and the
	/// Edit, View and WorkFlow menus, through the main form's own handlers; dialogs are answered as a user would.
	/// </summary>
	public class DrawingTests
	{
		#region Helpers
		/// <summary>The designer with its protected views and items at hand.</summary>
		class Designer : TestMainForm
		{
			/// <summary>
			/// Filled from Application.ThreadException while this form lives; the zoom test asserts
			/// that it stays empty.
			/// </summary>
			public readonly List<Exception> Errors = new List<Exception>();
			/// <summary>
			/// Close on a shown form disposes it, which enters this method again. The flag is set
			/// first, so that inner call goes straight to the base.
			/// </summary>
			bool m_Closed;

			public Designer()
			{
				Application.ThreadException += OnError;
			}

			void OnError(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				Errors.Add(e.Exception);
			}

			/// <summary>Closes as a user would, declining to save the changes.</summary>
			protected override void Dispose(bool disposing)
			{
				if (disposing && !m_Closed)
				{
					m_Closed = true;
					// Every question asked while closing, such as whether to save, is answered No.
					using (Harness.OnModal(form => form.DialogResult = DialogResult.No))
						Close();
				}
				Application.ThreadException -= OnError;
				base.Dispose(disposing);
			}

			public CxEtlView View { get { return CurrentView; } }
			public TabControl Tabs { get { return tcEtlFlows; } }
			public BarEditItem ZoomBox { get { return biViewZoomScale; } }

			public BarItem Item(string name)
			{
				// Bar items are private fields of CxMainForm. A wrong name makes GetField return
				// null, and GetValue then throws NullReferenceException.
				return (BarItem)typeof(CxMainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
			}

			/// <summary>Clicks a menu, toolbar, popup or palette item as a user would.</summary>
			public void Click(string item)
			{
				Click(Item(item));
			}

			public void Click(BarItem item)
			{
				// A disabled item fails the test instead of being clicked, so every click also
				// checks the menu state.
				Assert.True(item.Enabled, item.Name + " is disabled");
				// The first link's private m_ToolItem is the WinForms item actually shown, and
				// PerformClick runs the same handler a user's click would.
				ToolStripItem toolItem = (ToolStripItem)typeof(BarItemLink).GetField("m_ToolItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item.Links[0]);
				toolItem.PerformClick();
				Application.DoEvents();
			}

			/// <summary>The palette button of an action type.</summary>
			public BarLargeButtonItem Palette(string typeName)
			{
				// Palette buttons are told apart by their CxActionType tag, matched on Name. An
				// unknown name throws ArgumentException.
				foreach (BarItemLink link in GetPaletteBar().ItemLinks)
					if (link.Item.Tag is CxActionType && ((CxActionType)link.Item.Tag).Name == typeName)
						return (BarLargeButtonItem)link.Item;
				throw new ArgumentException(typeName);
			}

			/// <summary>The program's idle turn, which sets the menu states.</summary>
			public void Idle()
			{
				// Tests call this before reading an item's Enabled, since the idle handler is what
				// sets the menu states.
				OnApplicationIdle(this, EventArgs.Empty);
			}

			public void Key(char key)
			{
				OnKeyPress(new KeyPressEventArgs(key));
			}

			/// <summary>A press and release of a mouse button with the mouse at a point of the current view.</summary>
			public void ClickView(Point at, MouseButtons button = MouseButtons.Left, int clicks = 1)
			{
				// The real cursor is put on the same point as the event arguments, so the view
				// sees the same position whether it reads the cursor or the event.
				Cursor.Position = View.PointToScreen(at);
				Application.DoEvents();
				MouseEventArgs e = new MouseEventArgs(button, clicks, at.X, at.Y, 0);
				CallView("OnMouseDown", e);
				CallView("OnMouseUp", e);
				Application.DoEvents();
			}

			/// <summary>The left button released at a point of the current view after a drag from the palette.</summary>
			public void Drop(Point at)
			{
				Cursor.Position = View.PointToScreen(at);
				Point screen = View.PointToScreen(at);
				// DragEventArgs takes screen coordinates, unlike the view-relative MouseEventArgs
				// in ClickView.
				CallView("OnDragDrop", new DragEventArgs(new DataObject("palette"), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
				Application.DoEvents();
			}

			void CallView(string method, EventArgs e)
			{
				// These handlers are protected members of Control, so they are invoked by
				// reflection on the current view.
				typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(View, new object[] { e });
			}

			public void Select(params CxAbstractEtlFlowElement[] elements)
			{
				// Each element is mapped to its graphic on the view: the node for an action, the
				// link for a condition, the comment shape for anything else, so another element
				// type fails the cast to CxComment.
				View.Selection.Clear();
				foreach (CxAbstractEtlFlowElement element in elements)
					View.Selection.Add(element is CxAction ? ((CxAction)element).ActionWidget.EtlNode
						: element is CxCondition ? (GoObject)((CxCondition)element).ConditionWidget.EtlCondition : ((CxComment)element).CommentWidget.EtlComment);
				Application.DoEvents();
			}

			/// <summary>Draws an Empty action with the given name at a point of the current view.</summary>
			public CxAction Draw(string name, Point at)
			{
				// The palette click arms the Empty tool, the view click opens the action dialog,
				// which is answered with the name and OK, and the new action is looked up by that
				// name. The result is null if the dialog was refused.
				Click(Palette("Empty"));
				using (Answer(name))
					ClickView(at);
				return Flow.FindActionByName(name);
			}
		}

		/// <summary>
		/// This follows the selected flow tab, so it changes whenever a test switches tabs.
		/// </summary>
		static CxEtlFlowDefinition Flow { get { return CxEtl.Etl.CurrentEtlFlow; } }

		static Designer Open()
		{
			// As at the program's start: the main flow is current and no earlier window follows the zoom.
			CxEtl.Etl.CurrentEtlFlow = CxEtl.Etl.MainEtlFlow;
			CxEtl.Etl.OnEtlViewScaleChanged = null;
			Designer form = new Designer();
			form.Show();
			CxUtils.MainForm = form;
			Application.DoEvents();
			// File > New with any question answered No gives an empty ETL for each test.
			using (Harness.OnModal(f => f.DialogResult = DialogResult.No))
				form.Click("biFileNew");
			return form;
		}

		/// <summary>Answers a dialog with a name (when it has one), then OK.</summary>
		static IDisposable Answer(string name)
		{
			return Harness.OnModal(form =>
			{
				// edName is searched among nested controls too. A dialog without one, or a null
				// name, is only confirmed.
				Control[] names = form.Controls.Find("edName", true);
				if (names.Length > 0 && name != null)
					names[0].Text = name;
				Ok(form);
			});
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			// The search is recursive and takes the first match. A missing name throws
			// IndexOutOfRangeException.
			return (T)form.Controls.Find(name, true)[0];
		}

		static void Ok(Form form)
		{
			Find<Button>(form, "btOk").PerformClick();
		}

		static PointF Center(CxAction action)
		{
			return action.ActionWidget.Center;
		}
		#endregion

		[Fact]
		public void ActionDrawnFromThePaletteIsAddedWhereClickedOrDroppedAndOnlyOnOk()
		{
			using (Designer form = Open())
			{
				form.Click(form.Palette("Empty"));
				// With Cancel, the dialog opened by the view click adds nothing.
				using (Harness.OnModal(dialog => dialog.DialogResult = DialogResult.Cancel))
					form.ClickView(new Point(300, 100));
				Assert.Empty(Flow.ActionList);

				using (Answer("Extract"))
					form.ClickView(new Point(100, 80));
				form.Click(form.Palette("Exe"));
				// Exe is placed by a drop instead of a click, and the drop point becomes its
				// centre.
				using (Harness.OnModal(dialog => { Find<Control>(dialog, "edName").Text = "Load"; Find<Control>(dialog, "rtCmdLine").Text = "load.cmd"; Ok(dialog); }))
					form.Drop(new Point(260, 200));

				CxAction extract = Flow.FindActionByName("Extract"), load = Flow.FindActionByName("Load");
				Assert.Equal(new PointF(100, 80), Center(extract));
				Assert.Equal(new PointF(260, 200), Center(load));
				Assert.Equal("Exe", load.ActionType.Name);
				Assert.Equal("Load", load.ActionWidget.EtlNode.Text);
				// The node's image index is the type's icon shift plus twice the definition's
				// image index; for example, a shift of 4 and an image index of 1 give 6. Ignoring
				// an action makes the index odd, as tested below.
				Assert.Equal(load.ActionType.ViewIconShift + 2 * load.ActionDefinition.GetImageIndex(), load.ActionWidget.EtlNode.Image.Index);
				Assert.Contains(load.ActionWidget.EtlNode, form.View.Selection);

				form.Click(form.Palette("Empty"));
				// Space switches back to the arrow tool, so the next view click draws nothing and
				// two actions remain.
				form.Key(' ');
				Assert.True(((BarLargeButtonItem)form.Item("biActionArrow")).Down);
				form.ClickView(new Point(400, 300));
				Assert.Equal(2, Flow.ActionList.Count);
			}
		}

		[Fact]
		public void SecondActionWithANameAlreadyUsedIsRefused()
		{
			using (Designer form = Open())
			{
				form.Draw("Load", new Point(100, 80));
				form.Click(form.Palette("Empty"));
				Exception refused = null;
				bool stayedOpen = false;
				// OK with a name already in use throws ExUniquenessViolationException out of the
				// click, while the dialog stays visible. It is then cancelled, so nothing is
				// drawn.
				using (Harness.OnModal(dialog =>
				{
					Find<Control>(dialog, "edName").Text = "Load";
					try { Ok(dialog); } catch (ExUniquenessViolationException e) { refused = e; }
					stayedOpen = dialog.Visible;
					dialog.DialogResult = DialogResult.Cancel;
				}))
					form.ClickView(new Point(300, 200));

				Assert.Contains("Load", refused.Message);
				Assert.True(stayedOpen);
				Assert.Single(Flow.ActionList);
			}
		}

		[Fact]
		public void CommentIsDrawnFreeOrAttachedToAnAction()
		{
			using (Designer form = Open())
			{
				CxAction load = form.Draw("Load", new Point(100, 80));
				form.Click("biActionComment");
				// A comment left with its default placement has no owner.
				using (Harness.OnModal(dialog => { Find<Control>(dialog, "rtCommentText").Text = "nightly"; Ok(dialog); }))
					form.ClickView(new Point(300, 250));
				form.Click("biActionComment");
				using (Harness.OnModal(dialog =>
				{
					Find<Control>(dialog, "rtCommentText").Text = "loads the stage";
					// rbCommentOnAction and the owner combo attach the comment. The combo holds
					// the action objects themselves, so IndexOf finds load.
					Find<RadioButton>(dialog, "rbCommentOnAction").Checked = true;
					ComboBox owners = Find<ComboBox>(dialog, "cbOwnerName");
					owners.SelectedIndex = owners.Items.IndexOf(load);
					Ok(dialog);
				}))
					form.ClickView(new Point(200, 80));

				Assert.Equal(2, Flow.CommentList.Count);
				CxComment free = (CxComment)Flow.CommentList[0], attached = (CxComment)Flow.CommentList[1];
				Assert.Null(free.CommentDefinition.Owner);
				Assert.Equal("nightly", free.CommentWidget.EtlComment.Text);
				Assert.Same(load, attached.CommentDefinition.Owner);
				// An attached comment's shape is anchored to its action's node.
				Assert.Same(load.ActionWidget.EtlNode, attached.CommentWidget.EtlComment.Anchor);
				Assert.Contains(attached.CommentWidget.EtlComment, form.View.Document);
			}
		}

		[Fact]
		public void ConditionsLinkTheSelectedActionsFromTheMenuAndThePopup()
		{
			using (Designer form = Open())
			{
				CxAction extract = form.Draw("Extract", new Point(80, 80));
				CxAction load = form.Draw("Load", new Point(240, 80));
				CxAction report = form.Draw("Report", new Point(400, 80));
				// The condition is looked up with the second selected action first: Extract and
				// Load selected give a failure condition found as (load, extract).
				form.Select(extract, load);
				form.Click("biWorkflowAddFailureCondition");
				form.Select(load, report);
				// A right click on Report opens the popup, whose item links Load and Report with a
				// success condition.
				form.ClickView(new Point(400, 80), MouseButtons.Right);
				form.Click("piAddSuccessCondition");

				CxCondition first = Flow.FindConditionByActions(load, extract), second = Flow.FindConditionByActions(report, load);
				Assert.Equal(NxConditionType.OnFailure, first.ConditionDefinition.Type);
				Assert.Equal(NxConditionType.OnSuccess, second.ConditionDefinition.Type);
				Assert.Equal(2, Flow.ConditionList.Count);
				Assert.Contains(second.ConditionWidget.EtlCondition, form.View.Document);

				// Once Load and Report are linked, the popup no longer shows the add-success item:
				// the item has no links left.
				form.Select(load, report);
				form.ClickView(new Point(400, 80), MouseButtons.Right);
				Assert.Empty(form.Item("piAddSuccessCondition").Links);
			}
		}

		[Fact]
		public void EditOpensTheDialogOfTheSelectedElementOrOfTheEtl()
		{
			using (Designer form = Open())
			{
				CxAction extract = form.Draw("Extract", new Point(80, 80));
				CxAction load = form.Draw("Load", new Point(240, 160));
				form.Select(extract, load);
				form.Click("biWorkflowAddSuccessCondition");
				CxCondition condition = Flow.FindConditionByActions(load, extract);

				// The first click selects Load. The double click at the same point opens its
				// dialog, and the new name is then shown by the node.
				form.ClickView(new Point(240, 178));
				using (Answer("Stage"))
					form.ClickView(new Point(240, 178), MouseButtons.Left, 2);
				Assert.Equal("Stage", load.ActionWidget.EtlNode.Text);

				form.Select(condition);
				// Revert direction swaps owner and predecessor. The 2 typed into edDelayInUnits is
				// stored as "120".
				using (Harness.OnModal(dialog =>
				{
					Find<Button>(dialog, "btRevertDirection").PerformClick();
					Find<RadioButton>(dialog, "rbOnComplete").Checked = true;
					Find<Control>(dialog, "edDelayInUnits").Text = "2";
					Ok(dialog);
				}))
					form.Click("biWorkflowEdit");
				Assert.Same(extract, condition.ConditionDefinition.Owner);
				Assert.Same(load, condition.ConditionDefinition.Predecessor);
				Assert.Equal(NxConditionType.OnComplete, condition.ConditionDefinition.Type);
				Assert.Equal("120", condition.ConditionDefinition.Delay);

				// With nothing selected, Edit opens the ETL's own dialog.
				form.View.Selection.Clear();
				using (Harness.OnModal(dialog => { Find<Control>(dialog, "edName").Text = "Nightly"; Ok(dialog); }))
					form.Click("biWorkflowEdit");
				Assert.Equal("Nightly", CxEtl.Etl.Name);
			}
		}

		[Fact]
		public void SingleClickAfterADoubleClickEditOpensNothingAndClearsTheSelection()
		{
			using (Designer form = Open())
			{
				CxAction extract = form.Draw("Extract", new Point(80, 80));
				CxAction load = form.Draw("Load", new Point(240, 80));
				form.Select(extract, load);
				form.Click("biWorkflowAddSuccessCondition");
				CxEtl.Etl.Name = "Nightly"; // the flow dialog's OK wants a name
				// Window messages through Control's own click counting: button down, up, double-click down, up.
				MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
				// The first parameter is 0 for the release and 1 otherwise. The point is packed
				// with Y in the high 16 bits and X in the low 16 bits.
				Action<int, Point> send = (msg, at) => wndProc.Invoke(form.View, new object[] { Message.Create(form.View.Handle, msg, (IntPtr)(msg == 0x0202 ? 0 : 1), (IntPtr)(at.Y << 16 | at.X)) });
				// Each round double-clicks a point and expects exactly the dialog whose title has
				// the same index, then single-clicks the empty spot at 400,300. The selection must
				// end empty.
				string[] titles = { "Empty Action Properties", "Condition Properties", "Main Flow Properties" };
				Point[] points = { new Point(240, 98), new Point(160, 74), new Point(400, 300) };
				for (int i = 0; i < points.Length; i++)
				{
					List<string> dialogs = new List<string>();
					using (Harness.OnModal(dialog => { dialogs.Add(dialog.Text); Ok(dialog); }))
					{
						send(0x0201, points[i]);
						send(0x0202, points[i]);
						send(0x0203, points[i]);
						if (dialogs.Count == 0)
							send(0x0202, points[i]); // else the dialog took the release
						send(0x0201, new Point(400, 300));
						send(0x0202, new Point(400, 300));
					}
					Assert.Equal(new[] { titles[i] }, dialogs);
					Assert.Empty(form.View.Selection);
				}
			}
		}

		[Fact]
		public void IgnoreDeleteAndSelectAllActOnTheSelectionOrTheCurrentFlow()
		{
			using (Designer form = Open())
			{
				CxAction extract = form.Draw("Extract", new Point(80, 80));
				CxAction load = form.Draw("Load", new Point(240, 80));
				// Select all and then Ignore set Ignore to "true" on every action: an ignored
				// action gets an odd image index and a gray label.
				form.Click("biEditSelectAll");
				form.Click("biWorkflowIgnoreSelection");
				Assert.Equal("true", load.ActionDefinition.Ignore);
				Assert.Equal(1, extract.ActionWidget.EtlNode.Image.Index % 2);
				Assert.Equal(Color.Gray, load.ActionWidget.EtlNode.Label.TextColor);

				form.Select(load);
				form.Click("biWorkflowClearIgnoreFlag");
				Assert.Equal("false", load.ActionDefinition.Ignore);
				Assert.Equal("true", extract.ActionDefinition.Ignore);
				Assert.Equal(0, load.ActionWidget.EtlNode.Image.Index % 2);

				form.Select(load);
				form.Click("biEditDelete");
				Assert.Same(extract, Assert.Single(Flow.ActionList));

				// Tab 2 shows the finally flow. Delete all clears only that flow, and the main
				// flow keeps Extract.
				form.Tabs.SelectedIndex = 2;
				form.Draw("Cleanup", new Point(80, 80));
				form.Click("biEditDeleteAll");
				Assert.Empty(CxEtl.Etl.FinallyEtlFlow.ActionList);
				Assert.Single(CxEtl.Etl.MainEtlFlow.ActionList);
			}
		}

		[Fact]
		public void UndoAndRedoFollowTheHistoryUpToTheLevelsSetInConfigure()
		{
			// Configure saves the settings files, which the other tests' windows read: they are put back afterwards.
			CxGlobalOptionsDefinition options = CxGlobalOptionsDefinition.GlobalOptions;
			string levels = options.UndoLevelsStr;
			CxServerConnectionDefinition connection = options.Connection;
			// Files missing beforehand are recorded as null and deleted again in finally; the
			// others are rewritten with their old text.
			string[] files = { CxUtils.GetFamilyXmlFileName(), CxIniFile.GetAppIniFileName() };
			string[] saved = Array.ConvertAll(files, file => File.Exists(file) ? File.ReadAllText(file) : null);
			using (Designer form = Open())
			{
				try
				{
					// With undo levels set to 2, three draws leave room to undo only the last two,
					// so after two undos Extract remains and Undo is disabled.
					using (Harness.OnModal(dialog => { Find<NumericUpDown>(dialog, "edUndoLevelsStr").Value = 2; Ok(dialog); }))
						form.Click("biToolsConfigure");
					form.Draw("Extract", new Point(80, 80));
					form.Draw("Load", new Point(240, 80));
					form.Draw("Report", new Point(400, 80));
					form.Idle();
					Assert.False(form.Item("biEditRedo").Enabled);

					form.Click("biEditUndo");
					form.Idle();
					Assert.Null(Flow.FindActionByName("Report"));
					Assert.True(form.Item("biEditRedo").Enabled);
					form.Click("biEditUndo");
					form.Idle();
					Assert.Equal("Extract", Assert.IsType<CxAction>(Assert.Single(Flow.ActionList)).ActionDefinition.Name);
					Assert.False(form.Item("biEditUndo").Enabled);

					// Two redos bring all three actions back, after which Redo is disabled.
					form.Click("biEditRedo");
					form.Click("biEditRedo");
					form.Idle();
					Assert.Equal(3, Flow.ActionList.Count);
					Assert.False(form.Item("biEditRedo").Enabled);
				}
				finally
				{
					options.UndoLevelsStr = levels;
					options.Connection = connection;
					for (int i = 0; i < files.Length; i++)
						if (saved[i] == null)
							File.Delete(files[i]);
						else
							File.WriteAllText(files[i], saved[i]);
				}
			}
		}

		[Fact]
		public void CutPasteAndCtrlDragDuplicateCarryTheConditions()
		{
			using (Designer form = Open())
			{
				CxAction extract = form.Draw("Extract", new Point(80, 80));
				CxAction load = form.Draw("Load", new Point(240, 80));
				form.Select(extract, load);
				form.Click("biWorkflowAddSuccessCondition");

				form.Click("biEditSelectAll");
				form.ClickView(new Point(80, 80));
				// The view's private copy handler is called as it is at the end of a Ctrl-drag.
				// With the cursor at 80,200, 120 below Extract, each copy sits 120 lower, so Load
				// (2) lands at 240,200 and its condition to Extract (2) comes along.
				MethodInfo copied = typeof(CxMainForm).GetMethod("etlViewSelectionCopied", BindingFlags.NonPublic | BindingFlags.Instance);
				Cursor.Position = form.View.PointToScreen(new Point(80, 200));
				copied.Invoke(form, new object[] { form.View, EventArgs.Empty });
				CxAction copy = Flow.FindActionByName("Load (2)");
				Assert.Equal(new PointF(240, 200), Center(copy));
				Assert.NotNull(Flow.FindConditionByActions(copy, Flow.FindActionByName("Extract (2)")));

				form.Click("biEditSelectAll");
				// Cut empties the main flow. Paste into tab 1 brings all four actions and both
				// conditions, with their names and places kept.
				form.Click("biEditCut");
				Assert.Empty(Flow.ActionList);
				form.Tabs.SelectedIndex = 1;
				form.Click("biEditPaste");
				Assert.Equal(4, Flow.ActionList.Count);
				Assert.Equal(2, Flow.ConditionList.Count);
				Assert.Equal(new PointF(240, 80), Center(Flow.FindActionByName("Load")));
				Assert.NotNull(Flow.FindConditionByActions(Flow.FindActionByName("Load"), Flow.FindActionByName("Extract")));
			}
		}

		[Fact]
		public void FindSelectsTheTypedActionAndNavigatesToItsTab()
		{
			using (Designer form = Open())
			{
				form.Draw("Extract", new Point(80, 80));
				form.Tabs.SelectedIndex = 1;
				CxAction alert = form.Draw("Alert", new Point(200, 120));
				form.Tabs.SelectedIndex = 0;
				string found = null;
				using (Harness.OnModal(dialog =>
				{
					// "al" leaves Alert as the listed match. Navigate switches to its tab, 1, and
					// makes its node the primary selection.
					Find<TextBox>(dialog, "edFindAction").Text = "al";
					found = Find<ListBox>(dialog, "lxAllActions").SelectedItem.ToString();
					Find<Button>(dialog, "btNavigate").PerformClick();
					Find<Button>(dialog, "btClose").PerformClick();
				}))
					form.Click("biEditFind");

				Assert.Equal("Alert", found);
				Assert.Equal(1, form.Tabs.SelectedIndex);
				Assert.Same(alert.ActionWidget.EtlNode, form.View.Selection.Primary);

				using (Harness.OnModal(dialog =>
				{
					Find<TextBox>(dialog, "edFindAction").Text = "ex";
					// The inner handler answers only the action dialog opened by Edit; the Find
					// dialog itself stays with the outer handler, which closes it.
					using (Harness.OnModal(action => { if (action is CxAbstractDialog) { Find<Control>(action, "edName").Text = "Extract All"; Ok(action); } }))
						Find<Button>(dialog, "btEdit").PerformClick();
					Find<Button>(dialog, "btClose").PerformClick();
				}))
					form.Click("biEditFind");
				Assert.NotNull(CxEtl.Etl.MainEtlFlow.FindActionByName("Extract All"));
			}
		}

		[Fact]
		public void AlignDistributeAndArrangeMoveTheSelectedActions()
		{
			using (Designer form = Open())
			{
				CxAction extract = form.Draw("Extract", new Point(80, 80));
				CxAction load = form.Draw("Load", new Point(200, 140));
				CxAction report = form.Draw("Report", new Point(500, 100));
				form.Select(extract, load, report);
				// Align horizontal puts every centre on Extract's Y of 80, and the selection of
				// three is kept.
				form.Click("biEditAlignHorizontal");
				Assert.Equal(80, Center(load).Y);
				Assert.Equal(80, Center(report).Y);
				Assert.Equal(3, form.View.Selection.Count);

				form.Click("biEditDistribHorizontal");
				// Distribute gives equal X gaps, compared to one decimal place.
				Assert.Equal(Center(load).X - Center(extract).X, Center(report).X - Center(load).X, 1);

				form.Click("biEditAlignVertical");
				Assert.Equal(Center(extract).X, Center(report).X);

				form.Select(extract, load, report);
				form.Click("biWorkflowAddSuccessCondition");
				// With Extract, Load and Report chained by success conditions, horizontal arrange
				// orders them left to right and vertical arrange top to bottom.
				form.Click("biEditArrangeHorizontal");
				Assert.True(Center(extract).X < Center(load).X && Center(load).X < Center(report).X);
				form.Click("biEditArrangeVertical");
				Assert.True(Center(extract).Y < Center(load).Y && Center(load).Y < Center(report).Y);
			}
		}

		[Fact]
		public void ZoomCommandsAndTheZoomBoxScaleOnlyTheCurrentFlowsView()
		{
			using (Designer form = Open())
			{
				form.Draw("Extract", new Point(80, 80));
				// From 100, zoom in gives 111 and two zoom outs give 90. The box accepts text with
				// spaces around it and a percent sign.
				form.Click("biViewZoomIn");
				Assert.Equal(111, form.View.CurrentScale);
				Assert.Equal("111%", form.ZoomBox.EditValue);
				form.Click("biViewZoomOut");
				form.Click("biViewZoomOut");
				Assert.Equal(90, form.View.CurrentScale);
				form.ZoomBox.EditValue = " 40% ";
				Assert.Equal(40, form.View.CurrentScale);
				form.Click("biViewZoomNormal");
				Assert.Equal("100%", form.ZoomBox.EditValue);

				form.Tabs.SelectedIndex = 1;
				form.ZoomBox.EditValue = "40%";
				form.Draw("Alert", new Point(20, 20));
				form.Draw("Stop", new Point(600, 250));
				// Fit rescales the second flow to show both Alert and Stop. The range only
				// requires the scale to have grown from 40 and stayed below 100, and the box must
				// show the same value.
				form.ZoomBox.EditValue = "Fit";
				Assert.InRange(form.View.CurrentScale, 41, 99);
				Assert.Equal(form.View.CurrentScale + "%", form.ZoomBox.EditValue);
				form.Click("biViewRefresh");
				form.Click("biViewOverview");
				Assert.Contains(form.OwnedForms, owned => owned is CxOverviewForm && owned.Visible);

				// Back on the main tab, the scale and the box show its own 100%, so each flow's
				// view keeps its own zoom.
				form.Tabs.SelectedIndex = 0;
				Assert.Equal(100, form.View.CurrentScale);
				Assert.Equal("100%", form.ZoomBox.EditValue);
				Assert.Empty(form.Errors);
			}
		}
	}
}
