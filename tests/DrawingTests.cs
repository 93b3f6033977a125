using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using DevExpress.XtraBars;
using Northwoods.Go;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>
	/// Drawing and editing the flows in the designer behind the licence check: the palette, the views and the
	/// Edit, View and WorkFlow menus, through the main form's own handlers; dialogs are answered as a user would.
	/// </summary>
	public class DrawingTests
	{
		#region Helpers
		/// <summary>The designer with its protected views and items at hand.</summary>
		class Designer : TestMainForm
		{
			public readonly List<string> Errors = new List<string>();

			public Designer()
			{
				Application.ThreadException += OnError;
			}

			void OnError(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				Errors.Add(e.Exception.ToString());
			}

			protected override void Dispose(bool disposing)
			{
				Application.ThreadException -= OnError;
				base.Dispose(disposing);
			}

			public CxEtlView View { get { return CurrentView; } }
			public TabControl Tabs { get { return tcEtlFlows; } }

			/// <summary>Clicks a menu, toolbar or palette item as a user would.</summary>
			public void Click(string item)
			{
				BarItem barItem = (BarItem)typeof(CxMainForm).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
				Click(barItem);
			}

			public BarItem Get(string item) { return (BarItem)typeof(CxMainForm).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }

			public void Click(BarItem barItem)
			{
				Assert.True(barItem.Enabled, barItem.Name + " is disabled");
				ToolStripItem toolItem = (ToolStripItem)typeof(BarItemLink).GetField("m_ToolItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(barItem.Links[0]);
				toolItem.PerformClick();
				Application.DoEvents();
			}

			/// <summary>The palette button of an action type.</summary>
			public BarLargeButtonItem PaletteButton(string typeName)
			{
				foreach (BarItemLink link in GetPaletteBar().ItemLinks)
					if (link.Item.Tag is CxActionType && ((CxActionType)link.Item.Tag).Name == typeName)
						return (BarLargeButtonItem)link.Item;
				throw new ArgumentException(typeName);
			}

			/// <summary>A left click with the mouse at a point of the current view.</summary>
			public void ClickView(Point at)
			{
				Cursor.Position = View.PointToScreen(at);
				Application.DoEvents();
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0);
				Invoke(View, "OnMouseDown", e);
				Invoke(View, "OnMouseUp", e);
				Application.DoEvents();
			}

			static void Invoke(Control control, string method, MouseEventArgs e)
			{
				typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
			}
		}

		/// <summary>Answers the action dialog with a name, then OK.</summary>
		static IDisposable NameAndOk(string name)
		{
			return Harness.OnModal(form =>
			{
				Control[] names = form.Controls.Find("edName", true);
				if (names.Length > 0)
					names[0].Text = name;
				((Button)form.Controls.Find("btOk", true)[0]).PerformClick();
			});
		}

		static Designer Open()
		{
			Designer form = new Designer();
			form.Show();
			CxUtils.MainForm = form;
			Application.DoEvents();
			form.Click("biFileNew");
			return form;
		}
		#endregion

		static void Log(string s) { System.IO.File.AppendAllText("/tmp/drawx/explore.log", s + "\n"); }

		static void Step(Designer form, string name, Action a)
		{
			try { a(); Application.DoEvents(); Log(name + ": ok; actions=" + CxEtl.Etl.CurrentEtlFlow.ActionList.Count + " conds=" + CxEtl.Etl.CurrentEtlFlow.ConditionList.Count + " comments=" + CxEtl.Etl.CurrentEtlFlow.CommentList.Count + " sel=" + form.View.Selection.Count + " status=" + ((BarStaticItem)typeof(CxMainForm).GetField("m_StatusBarPanel", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Caption); }
			catch (Exception e) { Log(name + ": EXC " + e); }
			foreach (string err in form.Errors) Log(name + ": ERR " + err);
			form.Errors.Clear();
		}

		static IDisposable Answer(Action<Form> a)
		{
			return Harness.OnModal(f => { Log("modal: " + f.GetType().Name + " '" + f.Text + "'"); try { a(f); } catch (Exception e) { Log("answer EXC " + e); f.DialogResult = DialogResult.Cancel; } });
		}

		[Fact]
		public void Explore2()
		{
			System.IO.File.Delete("/tmp/drawx/explore.log");
			using (Designer form = Open())
			{
				Step(form, "palette Empty", () => form.Click(form.PaletteButton("Empty")));
				Step(form, "draw Extract", () => { using (NameAndOk("Extract")) form.ClickView(new Point(100, 100)); });
				Step(form, "palette Empty", () => form.Click(form.PaletteButton("Empty")));
				Step(form, "draw Load", () => { using (NameAndOk("Load")) form.ClickView(new Point(300, 200)); });
				Step(form, "select all", () => form.Click("biEditSelectAll"));
				Step(form, "add success", () => form.Click("biWorkflowAddSuccessCondition"));
				Step(form, "select cond", () => { foreach (GoObject o in form.View.Document) if (o is CxEtlCondition) { form.View.Selection.Clear(); form.View.Selection.Add(o); } });
				Step(form, "edit cond", () => { using (Answer(f => { foreach (Control c in CxUtils.ListAllChildControls(f)) Log("  ctl " + c.Name + " '" + c.Text + "' vis " + c.Visible + " " + c.Bounds + " parent " + c.Parent.Name + " fore " + c.ForeColor); f.DialogResult = DialogResult.Cancel; })) form.Click("biWorkflowEdit"); });
				Step(form, "ignore", () => { form.View.Selection.Clear(); form.View.Selection.Add(((CxAction)CxEtl.Etl.CurrentEtlFlow.ActionList[0]).ActionWidget.EtlNode); form.Click("biWorkflowIgnoreSelection"); foreach (GoObject o in form.View.Document) { Log("  doc " + o + " vis " + o.Visible + " b " + o.Bounds); if (o is CxEtlNode) { CxEtlNode n = (CxEtlNode)o; Log("   img " + n.Image.Index + " " + n.Image.Visible + " " + n.Image.Bounds + " label " + n.Label.Text + " " + n.Label.Visible + " " + n.Label.Bounds + " " + n.Label.TextColor); } } Image im = form.View.ImageList.Images[23]; Log("  il count " + form.View.ImageList.Images.Count + " px " + ((Bitmap)im).GetPixel(im.Width/2, im.Height/2)); });
				Step(form, "undo", () => { form.Click("biEditUndo"); foreach (CxAction a in CxEtl.Etl.CurrentEtlFlow.ActionList) Log("  " + a.ActionDefinition.Name); foreach (GoObject o in form.View.Document) Log("  doc " + o); });
				using (Answer(f => f.DialogResult = DialogResult.No))
					form.Close();
			}
		}

		[Fact]
		public void Explore()
		{
			System.IO.File.Delete("/tmp/drawx/explore.log");
			using (Designer form = Open())
			{
				Step(form, "palette Empty", () => form.Click(form.PaletteButton("Empty")));
				Step(form, "draw Load", () => { using (NameAndOk("Load")) form.ClickView(new Point(100, 100)); });
				Step(form, "palette Exe", () => form.Click(form.PaletteButton("Empty")));
				Step(form, "draw cancel", () => { using (Answer(f => f.DialogResult = DialogResult.Cancel)) form.ClickView(new Point(300, 100)); });
				Step(form, "draw Run", () => { using (NameAndOk("Run")) form.ClickView(new Point(300, 200)); });
				Step(form, "palette Exe again", () => form.Click(form.PaletteButton("Empty")));
				Step(form, "draw dup name", () => { using (Answer(f => { if (f is CxAbstractDialog) { f.Controls.Find("edName", true)[0].Text = "Load"; Button ok = (Button)f.Controls.Find("btOk", true)[0]; f.BeginInvoke(new Action(ok.PerformClick)); f.BeginInvoke(new Action(() => { Log("  still open " + f.Visible); f.DialogResult = DialogResult.Cancel; })); } else { Log("  other: " + f.Text); f.DialogResult = DialogResult.OK; } })) form.ClickView(new Point(300, 300)); });
				Step(form, "space", () => { typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyPressEventArgs(' ') }); });
				Step(form, "select all", () => form.Click("biEditSelectAll"));
				Step(form, "add success", () => form.Click("biWorkflowAddSuccessCondition"));
				Step(form, "comment palette", () => form.Click("biActionComment"));
				Step(form, "draw comment", () => { using (Answer(f => { f.Controls.Find("rtCommentText", true)[0].Text = "note"; ((Button)f.Controls.Find("btOk", true)[0]).PerformClick(); })) form.ClickView(new Point(200, 300)); });
				Step(form, "edit nothing", () => { form.View.Selection.Clear(); using (Answer(f => { Log("  etl dialog controls: " + f.Controls.Find("edName", true).Length); f.DialogResult = DialogResult.Cancel; })) form.Click("biWorkflowEdit"); });
				Step(form, "select cond", () => { foreach (GoObject o in form.View.Document) if (o is CxEtlCondition) { form.View.Selection.Clear(); form.View.Selection.Add(o); } });
				Step(form, "edit cond", () => { using (Answer(f => { ((RadioButton)f.Controls.Find("rbOnFailure", true)[0]).Checked = true; ((Button)f.Controls.Find("btOk", true)[0]).PerformClick(); })) form.Click("biWorkflowEdit"); Log("  cond type " + ((CxCondition)CxEtl.Etl.CurrentEtlFlow.ConditionList[0]).ConditionDefinition.Type); });
				Step(form, "undo", () => { typeof(CxMainForm).GetMethod("OnApplicationIdle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null }); Log("  undo en " + form.Get("biEditUndo").Enabled + " redo en " + form.Get("biEditRedo").Enabled); form.Click("biEditUndo"); typeof(CxMainForm).GetMethod("OnApplicationIdle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null }); Log("  redoavail " + CxEtl.Etl.UndoManager.RedoAvailable + " redo en " + form.Get("biEditRedo").Enabled + " type " + ((CxCondition)CxEtl.Etl.CurrentEtlFlow.ConditionList[0]).ConditionDefinition.Type); });
				Step(form, "redo", () => { form.Click("biEditRedo"); Log("  type " + ((CxCondition)CxEtl.Etl.CurrentEtlFlow.ConditionList[0]).ConditionDefinition.Type); });
				Step(form, "select all", () => form.Click("biEditSelectAll"));
				Step(form, "ignore", () => { form.Click("biWorkflowIgnoreSelection"); foreach (CxAction a in CxEtl.Etl.CurrentEtlFlow.ActionList) Log("  " + a.ActionDefinition.Name + " ign " + a.ActionDefinition.Ignore + " img " + a.ActionWidget.EtlNode.Image.Index); });
				Step(form, "select all", () => form.Click("biEditSelectAll"));
				Step(form, "clear ignore", () => { form.Click("biWorkflowClearIgnoreFlag"); foreach (CxAction a in CxEtl.Etl.CurrentEtlFlow.ActionList) Log("  " + a.ActionDefinition.Name + " ign " + a.ActionDefinition.Ignore + " img " + a.ActionWidget.EtlNode.Image.Index); });
				Step(form, "select all", () => form.Click("biEditSelectAll"));
				Step(form, "copy", () => form.Click("biEditCopy"));
				Step(form, "paste", () => { form.Click("biEditPaste"); foreach (CxAction a in CxEtl.Etl.CurrentEtlFlow.ActionList) Log("  " + a.ActionDefinition.Name + " at " + a.ActionWidget.Center); foreach (CxCondition c in CxEtl.Etl.CurrentEtlFlow.ConditionList) Log("  cond " + c.ConditionDefinition.OwnerName + "<-" + c.ConditionDefinition.PredecessorName); });
				Step(form, "select all", () => form.Click("biEditSelectAll"));
				Step(form, "copy picture", () => { form.Click("biEditCopyPicture"); Log("  clip image: " + Clipboard.ContainsImage() + " " + Clipboard.GetImage()); });
				Step(form, "select all", () => form.Click("biEditSelectAll"));
				Step(form, "align h", () => { form.Click("biEditAlignHorizontal"); foreach (CxAction a in CxEtl.Etl.CurrentEtlFlow.ActionList) Log("  " + a.ActionDefinition.Name + " at " + a.ActionWidget.Center); });
				Step(form, "align v", () => { form.Click("biEditAlignVertical"); foreach (CxAction a in CxEtl.Etl.CurrentEtlFlow.ActionList) Log("  " + a.ActionDefinition.Name + " at " + a.ActionWidget.Center); });
				Step(form, "distrib h", () => { form.Click("biEditDistribHorizontal"); foreach (CxAction a in CxEtl.Etl.CurrentEtlFlow.ActionList) Log("  " + a.ActionDefinition.Name + " at " + a.ActionWidget.Center); });
				Step(form, "distrib v", () => { form.Click("biEditDistribVertical"); foreach (CxAction a in CxEtl.Etl.CurrentEtlFlow.ActionList) Log("  " + a.ActionDefinition.Name + " at " + a.ActionWidget.Center); });
				Step(form, "arrange h", () => { form.Click("biEditArrangeHorizontal"); foreach (CxAction a in CxEtl.Etl.CurrentEtlFlow.ActionList) Log("  " + a.ActionDefinition.Name + " at " + a.ActionWidget.Center); });
				Step(form, "arrange v", () => { form.Click("biEditArrangeVertical"); foreach (CxAction a in CxEtl.Etl.CurrentEtlFlow.ActionList) Log("  " + a.ActionDefinition.Name + " at " + a.ActionWidget.Center); });
				Step(form, "zoom in", () => { form.Click("biViewZoomIn"); Log("  scale " + form.View.DocScale + " box " + ((BarEditItem)form.Get("biViewZoomScale")).EditValue); });
				Step(form, "zoom box 50", () => { ((BarEditItem)form.Get("biViewZoomScale")).EditValue = "50%"; Log("  scale " + form.View.DocScale + " box " + ((BarEditItem)form.Get("biViewZoomScale")).EditValue); });
				Step(form, "zoom box 75 typed", () => { ((BarEditItem)form.Get("biViewZoomScale")).EditValue = " 75"; Log("  scale " + form.View.DocScale + " box " + ((BarEditItem)form.Get("biViewZoomScale")).EditValue); });
				Step(form, "zoom box fit", () => { ((BarEditItem)form.Get("biViewZoomScale")).EditValue = "Fit"; Log("  scale " + form.View.DocScale + " box " + ((BarEditItem)form.Get("biViewZoomScale")).EditValue); });
				Step(form, "zoom box bad", () => { using (Answer(f => f.DialogResult = DialogResult.OK)) ((BarEditItem)form.Get("biViewZoomScale")).EditValue = "abc"; Log("  scale " + form.View.DocScale + " box " + ((BarEditItem)form.Get("biViewZoomScale")).EditValue); });
				Step(form, "tab 2", () => { form.Tabs.SelectedIndex = 2; Log("  view " + form.View.Name + " flow " + CxEtl.Etl.CurrentEtlFlow.EtlFlowType + " scale " + form.View.DocScale); });
				Step(form, "tab 0", () => { form.Tabs.SelectedIndex = 0; Log("  view " + form.View.Name + " scale " + form.View.DocScale); });
				Step(form, "select all", () => form.Click("biEditSelectAll"));
				Step(form, "cut", () => form.Click("biEditCut"));
				Step(form, "tab 1", () => form.Tabs.SelectedIndex = 1);
				Step(form, "paste", () => form.Click("biEditPaste"));
				Step(form, "delete all", () => form.Click("biEditDeleteAll"));
				Step(form, "tab 0", () => form.Tabs.SelectedIndex = 0);
				using (Answer(f => f.DialogResult = DialogResult.No))
					form.Close();
			}
		}
	}
}
