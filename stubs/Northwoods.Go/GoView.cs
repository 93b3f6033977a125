// STAND-IN for the Northwoods.Go (GoDiagram) library, not the real library: written from the suite's callers
// (shared/gaps/northwoods.md). This file: GoView (painting, zoom and scroll, mouse tool, selection events, drop,
// printing, bitmap export) and GoOverview.
namespace Northwoods.Go
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	/// <summary>
	/// A control that shows its Document at DocScale from DocPosition (its top-left document point).
	/// Left button: click selects (Ctrl/Shift add), dragging moves the selection (DoMove on each object,
	/// then SelectionMoved; with Ctrl only SelectionCopied), dragging on the background selects by
	/// rectangle, dragging a link point reshapes it (DoResize, ObjectResized). Double and right clicks
	/// raise their events. Keys do nothing here.
	/// </summary>
	public class GoView : Control
	{
		private const float MinimumScale = 0.05f;
		private enum Gesture { None, Click, DoubleClick, BackgroundClick, Move, Rubber, Resize }

		#region Fields
		private GoDocument m_Document;
		private readonly GoSelection m_Selection;
		internal float m_DocScale = 1;
		internal PointF m_DocPosition;
		private SizeF m_GridCellSize = new SizeF(50, 50);
		private GoViewGridStyle m_GridStyle;
		private ImageList m_ImageList;
		internal bool m_ShowsBars = true;
		internal readonly HScrollBar m_HBar = new HScrollBar();
		internal readonly VScrollBar m_VBar = new VScrollBar();
		private bool m_SettingBars;
		private readonly ToolTip m_ToolTip = new ToolTip();
		private readonly IGoTool m_Tool;
		private Gesture m_Gesture;
		private Point m_DownView;
		private PointF m_DownDoc;
		private PointF m_LastDoc;
		private GoObject m_DownObject;
		private bool m_DownWasSelected;
		private GoHandle m_DownHandle;
		private RectangleF m_ResizeOrig;
		private GoObject m_HoverObject;
		/// <summary>Scroll, zoom, size or document changed (the overview follows it).</summary>
		internal event EventHandler ViewChanged;
		#endregion

		public GoView()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = Color.White;
			AllowDrop = true;
			m_Selection = new GoSelection(this);
			m_Tool = new GoViewTool(this);
			m_HBar.Dock = DockStyle.Bottom;
			m_VBar.Dock = DockStyle.Right;
			m_HBar.Scroll += delegate(object s, ScrollEventArgs e) { if (!m_SettingBars) DocPosition = new PointF(e.NewValue, DocPosition.Y); };
			m_VBar.Scroll += delegate(object s, ScrollEventArgs e) { if (!m_SettingBars) DocPosition = new PointF(DocPosition.X, e.NewValue); };
			Controls.Add(m_VBar);
			Controls.Add(m_HBar);
		}

		#region Document and selection
		public virtual GoDocument CreateDocument()
		{
			return new GoDocument();
		}
		/// <summary>Made by CreateDocument on first use.</summary>
		public GoDocument Document
		{
			get
			{
				if (m_Document == null) Document = CreateDocument();
				return m_Document;
			}
			set
			{
				if (m_Document != null) m_Document.Changed -= DocumentChanged;
				m_Document = value;
				if (m_Document != null) m_Document.Changed += DocumentChanged;
				m_Selection.Clear();
				Invalidate();
			}
		}
		private void DocumentChanged(object sender, GoChangedEventArgs e)
		{
			OnDocumentChanged(sender, e);
		}
		protected virtual void OnDocumentChanged(object sender, GoChangedEventArgs e)
		{
			if (e.Hint == GoChangedEventArgs.HintRemoved) m_Selection.Remove(e.Object);
			Invalidate();
			if (ViewChanged != null) ViewChanged(this, EventArgs.Empty);
		}
		public GoSelection Selection { get { return m_Selection; } }

		internal void RaiseSelectionChanged(GoObject obj, bool got)
		{
			if (got)
				OnObjectGotSelection(new GoSelectionEventArgs(obj));
			else
				OnObjectLostSelection(new GoSelectionEventArgs(obj));
		}
		protected virtual void OnObjectGotSelection(GoSelectionEventArgs evt)
		{
			if (ObjectGotSelection != null) ObjectGotSelection(this, evt);
			Invalidate();
		}
		protected virtual void OnObjectLostSelection(GoSelectionEventArgs evt)
		{
			if (ObjectLostSelection != null) ObjectLostSelection(this, evt);
			Invalidate();
		}
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			Invalidate();
			if (ViewChanged != null) ViewChanged(this, EventArgs.Empty);
		}

		/// <summary>Base adds a new GoLabeledLink between the ports to the document.</summary>
		public virtual IGoLink CreateLink(IGoPort from, IGoPort to)
		{
			GoLabeledLink link = new GoLabeledLink();
			link.FromPort = from;
			link.ToPort = to;
			Document.Add(link);
			return link;
		}
		/// <summary>
		/// An empty body in this stub; GoDiagram's EditCopy copies the selection to the clipboard.
		/// </summary>
		public virtual void EditCopy() { }
		/// <summary>
		/// Always null, because this stub has no in-place text editing; in GoDiagram it is the
		/// control in use while a text is being edited.
		/// </summary>
		public GoControl EditControl { get { return null; } }
		public IGoTool Tool { get { return m_Tool; } }
		#endregion

		#region Appearance
		public virtual ImageList ImageList
		{
			get { return m_ImageList; }
			set { m_ImageList = value; Invalidate(); }
		}
		public virtual SizeF GridCellSize
		{
			get { return m_GridCellSize; }
			set { m_GridCellSize = value; Invalidate(); }
		}
		public virtual GoViewGridStyle GridStyle
		{
			get { return m_GridStyle; }
			set { m_GridStyle = value; Invalidate(); }
		}
		/// <summary>
		/// Both snap settings are only stored: moves and resizes here never snap to the grid,
		/// whereas GoDiagram snaps dragged objects to grid points when snapping is set.
		/// </summary>
		public virtual GoViewSnapStyle GridSnapDrag { get; set; }
		public virtual GoViewSnapStyle GridSnapResize { get; set; }
		public virtual Color PrimarySelectionColor { get; set; } = Color.RoyalBlue;
		public virtual Color NoFocusSelectionColor { get; set; } = Color.RoyalBlue;
		#endregion

		#region Zoom, scroll, coordinates
		/// <summary>Never below 5 %.</summary>
		public virtual float DocScale
		{
			get { return m_DocScale; }
			set
			{
				float s = Math.Max(MinimumScale, value);
				if (s == m_DocScale) return;
				m_DocScale = s;
				DocPosition = m_DocPosition;
				OnPropertyChanged(new PropertyChangedEventArgs("DocScale"));
			}
		}
		/// <summary>Goes through LimitDocPosition.</summary>
		public virtual PointF DocPosition
		{
			get { return m_DocPosition; }
			set
			{
				PointF p = LimitDocPosition(value);
				if (p == m_DocPosition) return;
				m_DocPosition = p;
				OnPropertyChanged(new PropertyChangedEventArgs("DocPosition"));
			}
		}
		/// <summary>Keeps the visible area within the document extent (which always holds the origin).</summary>
		public virtual PointF LimitDocPosition(PointF p)
		{
			RectangleF ext = DocumentExtent();
			SizeF vs = DocViewSize;
			return new PointF(Math.Max(ext.Left, Math.Min(p.X, ext.Right - vs.Width)), Math.Max(ext.Top, Math.Min(p.Y, ext.Bottom - vs.Height)));
		}
		public PointF ConvertViewToDoc(Point p)
		{
			return new PointF(p.X / m_DocScale + m_DocPosition.X, p.Y / m_DocScale + m_DocPosition.Y);
		}
		internal PointF DocToView(PointF p)
		{
			return new PointF((p.X - m_DocPosition.X) * m_DocScale, (p.Y - m_DocPosition.Y) * m_DocScale);
		}
		private Size ViewSize
		{
			get
			{
				int bw = m_ShowsBars ? m_VBar.Width : 0, bh = m_ShowsBars ? m_HBar.Height : 0;
				return new Size(Math.Max(1, ClientSize.Width - bw), Math.Max(1, ClientSize.Height - bh));
			}
		}
		/// <summary>The visible area in document units.</summary>
		internal SizeF DocViewSize { get { return new SizeF(ViewSize.Width / m_DocScale, ViewSize.Height / m_DocScale); } }
		internal RectangleF DocumentExtent()
		{
			RectangleF r;
			UnionBounds(Document, null, out r);
			return RectangleF.Union(r, RectangleF.Empty);
		}
		internal static bool UnionBounds(IEnumerable<GoObject> objs, GoObject skip, out RectangleF r)
		{
			bool any = false;
			r = RectangleF.Empty;
			foreach (GoObject o in objs)
				if (o.Visible && o != skip)
				{
					r = any ? RectangleF.Union(r, o.Bounds) : o.Bounds;
					any = true;
				}
			return any;
		}
		/// <summary>Scrolls as little as needed; does nothing when the rectangle is already visible.</summary>
		public void ScrollRectangleToVisible(RectangleF r)
		{
			SizeF vs = DocViewSize;
			PointF p = m_DocPosition;
			if (r.Right > p.X + vs.Width) p.X = r.Right - vs.Width;
			if (r.Left < p.X) p.X = r.Left;
			if (r.Bottom > p.Y + vs.Height) p.Y = r.Bottom - vs.Height;
			if (r.Top < p.Y) p.Y = r.Top;
			if (p != m_DocPosition) DocPosition = p;
		}
		/// <summary>Scales (at most to 100 %) so that all objects fit, and scrolls to them.</summary>
		public void RescaleToFit()
		{
			RectangleF r;
			if (!UnionBounds(Document, null, out r)) return;
			r.Inflate(10, 10);
			Size vs = ViewSize;
			DocScale = Math.Min(1, Math.Min(vs.Width / r.Width, vs.Height / r.Height));
			DocPosition = r.Location;
		}
		private void UpdateScrollBars()
		{
			if (!m_ShowsBars) return;
			RectangleF ext = DocumentExtent();
			SizeF vs = DocViewSize;
			m_SettingBars = true;
			SetBar(m_HBar, Math.Min(ext.Left, m_DocPosition.X), Math.Max(ext.Right, m_DocPosition.X + vs.Width), vs.Width, m_DocPosition.X);
			SetBar(m_VBar, Math.Min(ext.Top, m_DocPosition.Y), Math.Max(ext.Bottom, m_DocPosition.Y + vs.Height), vs.Height, m_DocPosition.Y);
			m_SettingBars = false;
		}
		private static void SetBar(ScrollBar bar, float min, float max, float page, float value)
		{
			bar.Minimum = (int)Math.Floor(min);
			bar.Maximum = (int)Math.Ceiling(max);
			bar.LargeChange = Math.Max(1, (int)page);
			bar.SmallChange = Math.Max(1, (int)(page / 10));
			bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, (int)Math.Round(value)));
		}
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
			if (ViewChanged != null) ViewChanged(this, EventArgs.Empty);
		}
		#endregion

		#region Painting
		/// <summary>The objects this view paints (an overview paints the observed view's document).</summary>
		internal virtual IEnumerable<GoObject> PaintedObjects { get { return Document; } }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			GraphicsState state = g.Save();
			g.ScaleTransform(m_DocScale, m_DocScale);
			g.TranslateTransform(-m_DocPosition.X, -m_DocPosition.Y);
			PointF tl = ConvertViewToDoc(e.ClipRectangle.Location);
			PaintBackgroundDecoration(g, new RectangleF(tl.X, tl.Y, e.ClipRectangle.Width / m_DocScale, e.ClipRectangle.Height / m_DocScale));
			PaintObjects(g, PaintedObjects, null);
			if (m_Gesture == Gesture.Move)
				using (Pen ghost = new Pen(Color.Gray, 0))
				{
					ghost.DashStyle = DashStyle.Dash;
					foreach (GoObject o in MovingObjects())
					{
						RectangleF b = o.Bounds;
						g.DrawRectangle(ghost, b.X + m_LastDoc.X - m_DownDoc.X, b.Y + m_LastDoc.Y - m_DownDoc.Y, b.Width, b.Height);
					}
				}
			g.Restore(state);
			PaintHandles(g);
			if (m_Gesture == Gesture.Rubber)
			{
				RectangleF r = RubberRect();
				PointF a = DocToView(r.Location);
				g.DrawRectangle(Pens.Gray, a.X, a.Y, r.Width * m_DocScale, r.Height * m_DocScale);
			}
			UpdateScrollBars();
			base.OnPaint(e);
		}
		/// <summary>Grid lines every GridCellSize when GridStyle is Line.</summary>
		protected virtual void PaintBackgroundDecoration(Graphics g, RectangleF clipRect)
		{
			// Only Line draws anything here; GoDiagram also draws its other grid styles, such as
			// dots and crosses.
			if (m_GridStyle != GoViewGridStyle.Line || m_GridCellSize.Width <= 0 || m_GridCellSize.Height <= 0) return;
			using (Pen pen = new Pen(Color.LightGray, 0))
			{
				for (float x = (float)Math.Floor(clipRect.Left / m_GridCellSize.Width) * m_GridCellSize.Width; x <= clipRect.Right; x += m_GridCellSize.Width)
					g.DrawLine(pen, x, clipRect.Top, x, clipRect.Bottom);
				for (float y = (float)Math.Floor(clipRect.Top / m_GridCellSize.Height) * m_GridCellSize.Height; y <= clipRect.Bottom; y += m_GridCellSize.Height)
					g.DrawLine(pen, clipRect.Left, y, clipRect.Right, y);
			}
		}
		/// <summary>Paints objs in order; with only given, just the objects in it.</summary>
		internal void PaintObjects(Graphics g, IEnumerable<GoObject> objs, IGoCollection only)
		{
			HashSet<GoObject> set = only != null ? new HashSet<GoObject>(only) : null;
			foreach (GoObject o in objs)
				if (o.Visible && (set == null || set.Contains(o))) o.Paint(g, this);
		}
		private void PaintHandles(Graphics g)
		{
			foreach (GoObject o in m_Selection) o.AddSelectionHandles(m_Selection, o);
			Color c = Focused ? PrimarySelectionColor : NoFocusSelectionColor;
			using (Pen pen = new Pen(c, 2))
			using (Brush brush = new SolidBrush(c))
				foreach (GoHandle h in m_Selection.m_Handles)
				{
					if (h.Bounding)
					{
						RectangleF b = h.Owner.Bounds;
						PointF a = DocToView(b.Location);
						g.DrawRectangle(pen, a.X - 2, a.Y - 2, b.Width * m_DocScale + 4, b.Height * m_DocScale + 4);
					}
					else
					{
						PointF a = DocToView(h.Location);
						if (h.Filled)
							g.FillRectangle(brush, a.X - 3, a.Y - 3, 6, 6);
						else
							g.DrawRectangle(pen, a.X - 3, a.Y - 3, 6, 6);
					}
				}
		}
		#endregion

		#region Mouse
		/// <summary>The top-most visible top-level object at the document point.</summary>
		internal GoObject PickObject(PointF p, bool selectableOnly)
		{
			List<GoObject> objs = new List<GoObject>(Document);
			for (int i = objs.Count - 1; i >= 0; i--)
				if (objs[i].Visible && (!selectableOnly || objs[i].Selectable) && objs[i].ContainsPoint(p)) return objs[i];
			return null;
		}
		private GoHandle PickHandle(Point p)
		{
			foreach (GoHandle h in m_Selection.m_Handles)
			{
				if (h.Bounding || h.Id == 0) continue;
				PointF a = DocToView(h.Location);
				if (Math.Abs(a.X - p.X) <= 4 && Math.Abs(a.Y - p.Y) <= 4) return h;
			}
			return null;
		}
		/// <summary>Selected objects a drag moves: movable ones, but not links attached at both ends (their ports re-route them).</summary>
		private List<GoObject> MovingObjects()
		{
			List<GoObject> objs = new List<GoObject>();
			foreach (GoObject o in m_Selection)
			{
				IGoLink link = o as IGoLink;
				if (o.Movable && (link == null || link.FromPort == null || link.ToPort == null)) objs.Add(o);
			}
			return objs;
		}
		private RectangleF RubberRect()
		{
			return RectangleF.FromLTRB(Math.Min(m_DownDoc.X, m_LastDoc.X), Math.Min(m_DownDoc.Y, m_LastDoc.Y), Math.Max(m_DownDoc.X, m_LastDoc.X), Math.Max(m_DownDoc.Y, m_LastDoc.Y));
		}
		private static readonly SizeF s_MinSize = new SizeF(1, 1), s_MaxSize = new SizeF(1e6f, 1e6f);

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			PointF doc = ConvertViewToDoc(e.Location);
			m_DownView = e.Location;
			m_DownDoc = m_LastDoc = doc;
			m_Gesture = Gesture.None;
			GoObject obj = PickObject(doc, true);
			if (e.Button == MouseButtons.Left && e.Clicks >= 2)
			{
				m_DownObject = obj;
				m_Gesture = Gesture.DoubleClick;
			}
			else if (e.Button == MouseButtons.Left)
			{
				m_DownHandle = PickHandle(e.Location);
				if (m_DownHandle != null)
				{
					m_Gesture = Gesture.Resize;
					m_ResizeOrig = m_DownHandle.Owner.Bounds;
					m_DownHandle.Owner.DoResize(this, m_ResizeOrig, doc, m_DownHandle.Id, GoInputState.Start, s_MinSize, s_MaxSize);
				}
				else if (obj != null)
				{
					m_DownObject = obj;
					m_DownWasSelected = m_Selection.Contains(obj);
					if (!m_DownWasSelected)
					{
						if ((ModifierKeys & (Keys.Control | Keys.Shift)) == 0) m_Selection.Clear();
						m_Selection.Add(obj);
					}
					m_Gesture = Gesture.Click;
				}
				else
					m_Gesture = Gesture.BackgroundClick;
			}
			else if (e.Button == MouseButtons.Right && obj != null && !m_Selection.Contains(obj))
			{
				m_Selection.Clear();
				m_Selection.Add(obj);
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			PointF doc = ConvertViewToDoc(e.Location);
			bool far = Math.Abs(e.X - m_DownView.X) > 3 || Math.Abs(e.Y - m_DownView.Y) > 3;
			if (m_Gesture == Gesture.Click && far)
				m_Gesture = Gesture.Move;
			else if (m_Gesture == Gesture.BackgroundClick && far)
				m_Gesture = Gesture.Rubber;
			else if (m_Gesture == Gesture.Resize)
				m_DownHandle.Owner.DoResize(this, m_ResizeOrig, doc, m_DownHandle.Id, GoInputState.Continue, s_MinSize, s_MaxSize);
			if (m_Gesture != Gesture.None)
			{
				m_LastDoc = doc;
				Invalidate();
			}
			else if (e.Button == MouseButtons.None)
				Hover(doc);
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			PointF doc = ConvertViewToDoc(e.Location);
			Gesture gesture = m_Gesture;
			m_Gesture = Gesture.None;
			m_LastDoc = doc;
			switch (gesture)
			{
				case Gesture.DoubleClick:
					// On the release: a dialog opened on the press would take it, and Control would not reset its click count.
					if (m_DownObject != null)
					{
						if (ObjectDoubleClicked != null) ObjectDoubleClicked(this, new GoObjectEventArgs(m_DownObject, m_DownDoc));
					}
					else if (BackgroundDoubleClicked != null)
						BackgroundDoubleClicked(this, new GoInputEventArgs(m_DownDoc));
					break;
				case Gesture.Click:
					if (m_DownWasSelected && (ModifierKeys & Keys.Control) != 0) m_Selection.Remove(m_DownObject);
					break;
				case Gesture.BackgroundClick:
					if ((ModifierKeys & (Keys.Control | Keys.Shift)) == 0) m_Selection.Clear();
					if (BackgroundSingleClicked != null) BackgroundSingleClicked(this, new GoInputEventArgs(doc));
					break;
				case Gesture.Rubber:
					if ((ModifierKeys & (Keys.Control | Keys.Shift)) == 0) m_Selection.Clear();
					RectangleF r = RubberRect();
					foreach (GoObject o in Document)
						if (o.Visible && o.Selectable && r.Contains(o.Bounds)) m_Selection.Add(o);
					break;
				case Gesture.Move:
					MoveSelection(doc.X - m_DownDoc.X, doc.Y - m_DownDoc.Y, (ModifierKeys & Keys.Control) != 0);
					break;
				case Gesture.Resize:
					m_DownHandle.Owner.DoResize(this, m_ResizeOrig, doc, m_DownHandle.Id, GoInputState.Finish, s_MinSize, s_MaxSize);
					if (ObjectResized != null) ObjectResized(this, new GoSelectionEventArgs(m_DownHandle.Owner));
					break;
			}
			if (e.Button == MouseButtons.Right)
			{
				GoObject obj = PickObject(doc, true);
				if (obj != null)
				{
					if (ObjectContextClicked != null) ObjectContextClicked(this, new GoObjectEventArgs(obj, doc));
				}
				else
					OnBackgroundContextClicked(new GoInputEventArgs(doc));
			}
			Invalidate();
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Takes every moving object's Location first, then calls DoMove on each (objects may leave and
		/// re-enter the document meanwhile) and raises SelectionMoved once. Ctrl: only SelectionCopied.
		/// </summary>
		private void MoveSelection(float dx, float dy, bool copy)
		{
			if (dx == 0 && dy == 0) return;
			// GoDiagram's Ctrl-drag adds copies of the selection to the document, but this stub
			// copies nothing.
			if (copy)
			{
				if (SelectionCopied != null) SelectionCopied(this, EventArgs.Empty);
				return;
			}
			List<GoObject> objs = MovingObjects();
			PointF[] orig = new PointF[objs.Count];
			for (int i = 0; i < objs.Count; i++) orig[i] = objs[i].Location;
			for (int i = 0; i < objs.Count; i++) objs[i].DoMove(this, orig[i], new PointF(orig[i].X + dx, orig[i].Y + dy));
			if (SelectionMoved != null) SelectionMoved(this, EventArgs.Empty);
		}

		private void Hover(PointF doc)
		{
			GoObject obj = PickObject(doc, false);
			if (obj == m_HoverObject) return;
			m_HoverObject = obj;
			m_ToolTip.SetToolTip(this, obj is GoNode ? ((GoNode)obj).ToolTipText : null);
			if (obj == null) OnBackgroundHover(new GoInputEventArgs(doc));
		}
		protected virtual void OnBackgroundHover(GoInputEventArgs evt) { }
		protected virtual void OnBackgroundContextClicked(GoInputEventArgs evt) { }

		/// <summary>Drops the gesture in progress.</summary>
		private void CancelMouse()
		{
			if (m_Gesture == Gesture.Resize)
				m_DownHandle.Owner.DoResize(this, m_ResizeOrig, m_LastDoc, m_DownHandle.Id, GoInputState.Cancel, s_MinSize, s_MaxSize);
			m_Gesture = Gesture.None;
			Capture = false;
			Invalidate();
		}
		private class GoViewTool : IGoTool
		{
			private readonly GoView m_View;
			public GoViewTool(GoView view) { m_View = view; }
			public void DoCancelMouse() { m_View.CancelMouse(); }
		}
		#endregion

		#region Drop
		/// <summary>Anything offered for copying may be dropped; the owner handles DragDrop.</summary>
		protected override void OnDragEnter(DragEventArgs e)
		{
			if ((e.AllowedEffect & DragDropEffects.Copy) != 0) e.Effect = DragDropEffects.Copy;
			base.OnDragEnter(e);
		}
		protected override void OnDragOver(DragEventArgs e)
		{
			if ((e.AllowedEffect & DragDropEffects.Copy) != 0) e.Effect = DragDropEffects.Copy;
			base.OnDragOver(e);
		}
		#endregion

		#region Printing and pictures
		public void Print()
		{
			PrintDocument pd = CreatePrintDocument();
			if (PrintShowDialog(pd) == DialogResult.OK) pd.Print();
		}
		public void PrintPreview()
		{
			PrintPreviewShowDialog(CreatePrintDocument());
		}
		protected virtual DialogResult PrintShowDialog(PrintDocument pd)
		{
			using (PrintDialog dlg = new PrintDialog())
			{
				dlg.Document = pd;
				return dlg.ShowDialog();
			}
		}
		protected virtual void PrintPreviewShowDialog(PrintDocument pd)
		{
			using (PrintPreviewDialog dlg = new PrintPreviewDialog())
			{
				dlg.Document = pd;
				dlg.ShowDialog();
			}
		}
		/// <summary>One page: the whole document fitted into the margins (never enlarged).</summary>
		private PrintDocument CreatePrintDocument()
		{
			// GoDiagram spreads a large document over as many pages as it needs, while this stub
			// scales it onto one.
			PrintDocument pd = new PrintDocument();
			pd.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				RectangleF r;
				if (!UnionBounds(Document, null, out r)) return;
				Rectangle m = e.MarginBounds;
				float s = Math.Min(1, Math.Min(m.Width / Math.Max(1, r.Width), m.Height / Math.Max(1, r.Height)));
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				e.Graphics.TranslateTransform(m.X, m.Y);
				e.Graphics.ScaleTransform(s, s);
				e.Graphics.TranslateTransform(-r.X, -r.Y);
				PaintObjects(e.Graphics, Document, null);
			};
			return pd;
		}
		/// <summary>The objects of coll, at scale 1, on a bitmap of their union bounds (plus a small margin).</summary>
		public Bitmap GetBitmapFromCollection(IGoCollection coll)
		{
			RectangleF r;
			if (!UnionBounds(coll, null, out r)) return new Bitmap(1, 1);
			r.Inflate(10, 10);
			Bitmap bmp = new Bitmap((int)Math.Ceiling(r.Width), (int)Math.Ceiling(r.Height));
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(BackColor);
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.TranslateTransform(-r.X, -r.Y);
				PaintObjects(g, Document, coll);
			}
			return bmp;
		}
		#endregion

		#region Events
		public event GoInputEventHandler BackgroundSingleClicked;
		public event GoInputEventHandler BackgroundDoubleClicked;
		public event GoObjectEventHandler ObjectDoubleClicked;
		public event GoObjectEventHandler ObjectContextClicked;
		public event GoSelectionEventHandler ObjectResized;
		public event GoSelectionEventHandler ObjectGotSelection;
		public event GoSelectionEventHandler ObjectLostSelection;
		public event EventHandler SelectionMoved;
		public event EventHandler SelectionCopied;
		#endregion
	}

	/// <summary>
	/// A small view of another view's document, scaled to fit, with the observed view's visible area
	/// drawn as a rectangle; pressing or dragging the mouse moves that area there.
	/// </summary>
	public class GoOverview : GoView
	{
		private GoView m_Observed;

		public GoOverview()
		{
			m_ShowsBars = false;
			m_HBar.Visible = false;
			m_VBar.Visible = false;
		}
		public GoView Observed
		{
			get { return m_Observed; }
			set
			{
				if (m_Observed != null) m_Observed.ViewChanged -= ObservedChanged;
				m_Observed = value;
				if (m_Observed != null) m_Observed.ViewChanged += ObservedChanged;
				Invalidate();
			}
		}
		private void ObservedChanged(object sender, EventArgs e)
		{
			Invalidate();
		}
		internal override IEnumerable<GoObject> PaintedObjects
		{
			get { return m_Observed != null ? m_Observed.Document : Document; }
		}
		public override ImageList ImageList
		{
			get { return m_Observed != null ? m_Observed.ImageList : base.ImageList; }
			set { base.ImageList = value; }
		}
		private RectangleF ObservedArea
		{
			get { return new RectangleF(m_Observed.m_DocPosition, m_Observed.DocViewSize); }
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			RectangleF area = RectangleF.Empty;
			if (m_Observed != null)
			{
				area = ObservedArea;
				RectangleF ext = RectangleF.Union(m_Observed.DocumentExtent(), area);
				ext.Inflate(10, 10);
				m_DocScale = Math.Min(ClientSize.Width / ext.Width, ClientSize.Height / ext.Height);
				if (m_DocScale <= 0) m_DocScale = 1;
				m_DocPosition = ext.Location;
			}
			base.OnPaint(e);
			if (m_Observed != null)
			{
				PointF a = DocToView(area.Location);
				using (Pen pen = new Pen(Color.Magenta, 2))
					e.Graphics.DrawRectangle(pen, a.X, a.Y, area.Width * m_DocScale, area.Height * m_DocScale);
			}
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) CenterObserved(e.Location);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) CenterObserved(e.Location);
		}
		protected override void OnMouseUp(MouseEventArgs e) { }
		private void CenterObserved(Point p)
		{
			if (m_Observed == null) return;
			PointF d = ConvertViewToDoc(p);
			SizeF vs = m_Observed.DocViewSize;
			m_Observed.DocPosition = new PointF(d.X - vs.Width / 2, d.Y - vs.Height / 2);
		}
	}
}
