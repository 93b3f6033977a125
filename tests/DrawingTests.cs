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
			Application.DoEvents();
			form.Click("biFileNew");
			return form;
		}
		#endregion

		[Fact]
		public void Explore()
		{
			using (Designer form = Open())
			{
				form.Click(form.PaletteButton("Empty"));
				using (NameAndOk("Load"))
					form.ClickView(new Point(200, 150));
				Assert.True(form.Errors.Count == 0, string.Join("\n", form.Errors));
				Assert.Equal(1, CxEtl.Etl.MainEtlFlow.ActionList.Count);
				form.Close();
			}
		}
	}
}
