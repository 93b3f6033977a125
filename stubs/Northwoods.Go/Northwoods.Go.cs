// STAND-IN for the Northwoods.Go (GoDiagram) library, not the real library: written from the suite's callers
// (shared/gaps/northwoods.md). This file: interfaces, enums, event types, GoObject, GoGroup, GoShape, GoImage, GoText,
// GoPolygon, GoControl. Nodes and ports are in GoNodes.cs, links in GoLinks.cs, document and selection in
// GoDocument.cs, the view and the overview in GoView.cs.
namespace Northwoods.Go
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Windows.Forms;

	#region Interfaces, enums, events
	/// <summary>
	/// Imitates part of the Northwoods.Go diagram library: graph-part interfaces, style enums,
	/// event argument types, and a base GoObject with group, shape, image, text and polygon
	/// objects. A GoObject keeps a rectangle in document coordinates, and a change to it calls
	/// OnBoundsChanged. OnBoundsChanged first tells the parent group, then climbs to the topmost
	/// object and raises a change on that object's document. GoGroup takes its bounds from the
	/// union of its children. When a group's bounds are set, it moves and scales each child, lays
	/// them out if the size changed, then has its ports update their links. GoText re-measures
	/// itself on a shared 1x1 bitmap graphics after any text, font, wrapping or alignment change.
	/// </summary>
	public interface IGoCollection : IEnumerable<GoObject> { }
	public interface IGoGraphPart { GoObject GoObject { get; } }
	public interface IGoPort : IGoGraphPart { IGoNode Node { get; } }
	public interface IGoLink : IGoGraphPart
	{
		IGoPort FromPort { get; set; }
		IGoPort ToPort { get; set; }
		IGoNode FromNode { get; }
		IGoNode ToNode { get; }
	}
	public interface IGoNode : IGoGraphPart { IEnumerable<IGoPort> Ports { get; } }
	public interface IGoHandle { }
	public interface IGoTool { void DoCancelMouse(); }

	public enum GoPortStyle { None, Object }
	public enum GoStrokeStyle { Line, Bezier }
	public enum GoLinkAdjustingStyle { Calculate, Scale }
	public enum GoViewSnapStyle { None, Jump }
	public enum GoViewGridStyle { None, Line }
	public enum GoInputState { Cancel, Start, Continue, Finish }

	public class GoInputEventArgs : EventArgs
	{
		public GoInputEventArgs(PointF docPoint) { DocPoint = docPoint; }
		public PointF DocPoint { get; set; }
	}
	public class GoObjectEventArgs : GoInputEventArgs
	{
		public GoObjectEventArgs(GoObject obj, PointF docPoint) : base(docPoint) { GoObject = obj; }
		public GoObject GoObject { get; }
	}
	public class GoSelectionEventArgs : EventArgs
	{
		public GoSelectionEventArgs(GoObject obj) { GoObject = obj; }
		public GoObject GoObject { get; }
	}
	public class GoChangedEventArgs : EventArgs
	{
		internal const int HintChanged = 0, HintInserted = 1, HintRemoved = 2;
		internal GoChangedEventArgs(int hint, GoObject obj) { Hint = hint; Object = obj; }
		internal int Hint { get; }
		internal GoObject Object { get; }
	}
	public delegate void GoInputEventHandler(object sender, GoInputEventArgs e);
	public delegate void GoObjectEventHandler(object sender, GoObjectEventArgs e);
	public delegate void GoSelectionEventHandler(object sender, GoSelectionEventArgs e);
	#endregion

	/// <summary>
	/// A diagram object: a rectangle in document coordinates that paints itself. Center, Position,
	/// Size and the edges all work on the virtual Bounds; Location (virtual) defaults to Position.
	/// </summary>
	public class GoObject
	{
		public const int MiddleCenter = 1, MiddleTop = 32, MiddleRight = 64, MiddleBottom = 128, MiddleLeft = 256, AlignCenter = MiddleCenter;

		private RectangleF m_ObjBounds;
		private bool m_Visible = true;
		internal GoGroup m_Parent;
		internal GoDocument m_Document;

		#region Geometry
		public virtual RectangleF Bounds
		{
			get { return m_ObjBounds; }
			set
			{
				if (m_ObjBounds == value) return;
				m_ObjBounds = value;
				OnBoundsChanged();
			}
		}
		public PointF Position
		{
			get { return Bounds.Location; }
			set { Bounds = new RectangleF(value, Bounds.Size); }
		}
		public PointF Center
		{
			get { RectangleF r = Bounds; return new PointF(r.X + r.Width / 2, r.Y + r.Height / 2); }
			set { RectangleF r = Bounds; Bounds = new RectangleF(value.X - r.Width / 2, value.Y - r.Height / 2, r.Width, r.Height); }
		}
		public virtual PointF Location
		{
			get { return Position; }
			set { Position = value; }
		}
		public SizeF Size
		{
			get { return Bounds.Size; }
			set { Bounds = new RectangleF(Bounds.Location, value); }
		}
		public float Width { get { return Bounds.Width; } set { Size = new SizeF(value, Height); } }
		public float Height { get { return Bounds.Height; } set { Size = new SizeF(Width, value); } }
		public float Left { get { return Bounds.X; } set { Position = new PointF(value, Top); } }
		public float Top { get { return Bounds.Y; } set { Position = new PointF(Left, value); } }
		public float Right { get { return Bounds.Right; } }
		public float Bottom { get { return Bounds.Bottom; } }

		internal virtual bool HasBounds { get { return true; } }

		internal virtual void OnBoundsChanged()
		{
			if (m_Parent != null) m_Parent.OnChildBoundsChanged(this);
			Changed();
		}

		/// <summary>Tells the document (and so its views) that this object changed.</summary>
		internal void Changed()
		{
			GoObject top = this;
			while (top.m_Parent != null) top = top.m_Parent;
			if (top.m_Document != null) top.m_Document.RaiseChanged(GoChangedEventArgs.HintChanged, top);
		}

		internal static PointF SpotPoint(RectangleF r, int spot)
		{
			switch (spot)
			{
				case MiddleTop: return new PointF(r.X + r.Width / 2, r.Y);
				case MiddleRight: return new PointF(r.Right, r.Y + r.Height / 2);
				case MiddleBottom: return new PointF(r.X + r.Width / 2, r.Bottom);
				case MiddleLeft: return new PointF(r.X, r.Y + r.Height / 2);
				default: return new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
			}
		}
		public void SetSpotLocation(int spot, GoObject obj, int otherSpot)
		{
			Bounds = SetRectangleSpotLocation(Bounds, spot, SpotPoint(obj.Bounds, otherSpot));
		}
		public RectangleF SetRectangleSpotLocation(RectangleF r, int spot, PointF p)
		{
			PointF s = SpotPoint(r, spot);
			r.Offset(p.X - s.X, p.Y - s.Y);
			return r;
		}
		#endregion

		#region State
		public virtual bool Visible
		{
			get { return m_Visible; }
			set { if (m_Visible != value) { m_Visible = value; Changed(); } }
		}
		public virtual bool Selectable { get; set; } = true;
		public virtual bool Movable { get; set; } = true;
		public virtual bool Editable { get; set; }
		public virtual bool AutoRescales { get; set; } = true;
		public virtual bool ResizesRealtime { get; set; }
		public virtual bool Shadowed { get; set; }
		public virtual bool SkipsUndoManager { get; set; }
		public bool Initializing { get; set; }
		#endregion

		#region Painting and hit testing
		/// <summary>
		/// Internal and empty in this stub, while GoDiagram's Paint is a public virtual method that
		/// application classes can override.
		/// </summary>
		internal virtual void Paint(Graphics g, GoView view) { }

		public virtual bool ContainsPoint(PointF p)
		{
			RectangleF r = Bounds;
			return p.X >= r.Left && p.X <= r.Right && p.Y >= r.Top && p.Y <= r.Bottom;
		}
		#endregion

		#region Moving, resizing, selection
		public virtual void DoMove(GoView view, PointF origLoc, PointF newLoc)
		{
			Location = ComputeMove(origLoc, newLoc);
		}
		public virtual PointF ComputeMove(PointF origLoc, PointF newLoc)
		{
			return newLoc;
		}
		public virtual void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
		{
			Bounds = evttype == GoInputState.Cancel ? origRect : ComputeResize(origRect, newPoint, whichHandle, min, max, true);
		}
		/// <summary>Side handles move one edge, within min and max; any other handle keeps the rectangle.</summary>
		public virtual RectangleF ComputeResize(RectangleF origRect, PointF newPoint, int handle, SizeF min, SizeF max, bool reshape)
		{
			RectangleF r = origRect;
			switch (handle)
			{
				case MiddleRight: r.Width = Math.Max(min.Width, Math.Min(max.Width, newPoint.X - r.X)); break;
				case MiddleBottom: r.Height = Math.Max(min.Height, Math.Min(max.Height, newPoint.Y - r.Y)); break;
				case MiddleLeft: r.Width = Math.Max(min.Width, Math.Min(max.Width, origRect.Right - newPoint.X)); r.X = origRect.Right - r.Width; break;
				case MiddleTop: r.Height = Math.Max(min.Height, Math.Min(max.Height, origRect.Bottom - newPoint.Y)); r.Y = origRect.Bottom - r.Height; break;
			}
			return r;
		}
		public virtual bool CanResize() { return true; }
		public virtual bool CanReshape() { return true; }
		public virtual void AddSelectionHandles(GoSelection sel, GoObject selectedObj)
		{
			RemoveSelectionHandles(sel);
			sel.CreateBoundingHandle(this, selectedObj);
		}
		public virtual void RemoveSelectionHandles(GoSelection sel)
		{
			sel.RemoveHandles(this);
		}
		public virtual void OnGotSelection(GoSelection sel)
		{
			AddSelectionHandles(sel, this);
		}
		public virtual void OnLostSelection(GoSelection sel)
		{
			RemoveSelectionHandles(sel);
		}
		#endregion
	}

	/// <summary>
	/// An object made of child objects. Its bounds are the union of the children; setting them moves
	/// (and on a size change scales) the children. A changed child calls LayoutChildren unless Initializing.
	/// </summary>
	public class GoGroup : GoObject, IGoCollection
	{
		private readonly List<GoObject> m_Children = new List<GoObject>();
		private bool m_Arranging;

		public virtual void Add(GoObject obj)
		{
			if (obj == null || obj.m_Parent == this) return;
			obj.m_Parent = this;
			m_Children.Add(obj);
			ChildChanged(obj);
		}
		internal void RemoveChild(GoObject obj)
		{
			if (obj == null || !m_Children.Remove(obj)) return;
			obj.m_Parent = null;
			ChildChanged(null);
		}
		public virtual void LayoutChildren(GoObject childchanged) { }
		public virtual bool IsFixedSize { get { return false; } }

		internal void OnChildBoundsChanged(GoObject child)
		{
			if (!m_Arranging) ChildChanged(child);
		}
		private void ChildChanged(GoObject child)
		{
			if (!Initializing)
			{
				m_Arranging = true;
				try { LayoutChildren(child); }
				finally { m_Arranging = false; }
			}
			OnBoundsChanged();
		}
		private bool ChildrenBounds(out RectangleF r)
		{
			bool any = false;
			r = RectangleF.Empty;
			foreach (GoObject c in m_Children)
				if (c.HasBounds)
				{
					r = any ? RectangleF.Union(r, c.Bounds) : c.Bounds;
					any = true;
				}
			return any;
		}
		public override RectangleF Bounds
		{
			get
			{
				RectangleF r;
				return ChildrenBounds(out r) ? r : base.Bounds;
			}
			set
			{
				RectangleF old;
				if (!ChildrenBounds(out old))
				{
					base.Bounds = value;
					return;
				}
				if (old == value) return;
				float sx = old.Width > 0 ? value.Width / old.Width : 1;
				float sy = old.Height > 0 ? value.Height / old.Height : 1;
				m_Arranging = true;
				try
				{
					foreach (GoObject c in m_Children.ToArray())
					{
						RectangleF b = c.Bounds;
						c.Bounds = new RectangleF(value.X + (b.X - old.X) * sx, value.Y + (b.Y - old.Y) * sy, b.Width * sx, b.Height * sy);
					}
					if (old.Size != value.Size) LayoutChildren(null);
				}
				finally { m_Arranging = false; }
				// ports re-route their links once the whole group has moved
				foreach (GoObject c in m_Children.ToArray())
					if (c is GoPort) ((GoPort)c).UpdateLinks();
				OnBoundsChanged();
			}
		}
		internal override void Paint(Graphics g, GoView view)
		{
			foreach (GoObject c in m_Children)
				if (c.Visible) c.Paint(g, view);
		}
		/// <summary>Inside the bounds and inside some visible child.</summary>
		public override bool ContainsPoint(PointF p)
		{
			if (!base.ContainsPoint(p)) return false;
			foreach (GoObject c in m_Children)
				if (c.Visible && c.ContainsPoint(p)) return true;
			return false;
		}
		public IEnumerator<GoObject> GetEnumerator() { return m_Children.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class GoShape : GoObject
	{
		private Pen m_Pen;
		private Brush m_Brush;

		public virtual Pen Pen { get { return m_Pen; } set { m_Pen = value; Changed(); } }
		public virtual Brush Brush { get { return m_Brush; } set { m_Brush = value; Changed(); } }

		internal static RectangleF PointsBounds(List<PointF> pts)
		{
			float x0 = pts[0].X, y0 = pts[0].Y, x1 = x0, y1 = y0;
			foreach (PointF p in pts)
			{
				x0 = Math.Min(x0, p.X); y0 = Math.Min(y0, p.Y);
				x1 = Math.Max(x1, p.X); y1 = Math.Max(y1, p.Y);
			}
			return new RectangleF(x0, y0, x1 - x0, y1 - y0);
		}
		internal static void MapPoints(List<PointF> pts, RectangleF old, RectangleF value)
		{
			float sx = old.Width > 0 ? value.Width / old.Width : 1;
			float sy = old.Height > 0 ? value.Height / old.Height : 1;
			for (int i = 0; i < pts.Count; i++)
				pts[i] = new PointF(value.X + (pts[i].X - old.X) * sx, value.Y + (pts[i].Y - old.Y) * sy);
		}
	}

	/// <summary>An image from ImageList[Index]; without its own list it uses the view's ImageList.</summary>
	public class GoImage : GoObject
	{
		private ImageList m_ImageList;
		private int m_Index;

		public ImageList ImageList { get { return m_ImageList; } set { m_ImageList = value; Changed(); } }
		public int Index { get { return m_Index; } set { m_Index = value; Changed(); } }

		internal override void Paint(Graphics g, GoView view)
		{
			ImageList il = m_ImageList ?? (view != null ? view.ImageList : null);
			if (il != null && m_Index >= 0 && m_Index < il.Images.Count)
				g.DrawImage(il.Images[m_Index], Bounds);
		}
	}

	/// <summary>
	/// Text that sizes itself from its text, font size and wrapping width (its top-left stays put). Measured
	/// and drawn without grid fitting, so the lines stay the same at every zoom.
	/// </summary>
	public class GoText : GoObject
	{
		private static readonly Graphics s_Measure = CreateMeasureGraphics();
		private string m_Text = "";
		private float m_FontSize = DefaultFontSize;
		private bool m_Multiline;
		private bool m_Wrapping;
		private float m_WrappingWidth = 150;
		private int m_Alignment;
		private Color m_TextColor = Color.Black;
		private Font m_Font;

		public static float DefaultFontSize { get; set; } = 10;

		public GoText()
		{
			Measure();
		}

		public virtual string Text { get { return m_Text; } set { m_Text = value ?? ""; Measure(); } }
		public virtual float FontSize { get { return m_FontSize; } set { m_FontSize = value; m_Font = null; Measure(); } }
		public virtual bool Multiline { get { return m_Multiline; } set { m_Multiline = value; Measure(); } }
		public virtual bool Wrapping { get { return m_Wrapping; } set { m_Wrapping = value; Measure(); } }
		public virtual float WrappingWidth { get { return m_WrappingWidth; } set { m_WrappingWidth = value; Measure(); } }
		public virtual int Alignment { get { return m_Alignment; } set { m_Alignment = value; Measure(); } }
		public virtual Color TextColor { get { return m_TextColor; } set { m_TextColor = value; Changed(); } }

		private static Graphics CreateMeasureGraphics()
		{
			Graphics g = Graphics.FromImage(new Bitmap(1, 1));
			g.TextRenderingHint = TextRenderingHint.AntiAlias;
			return g;
		}
		private Font Font
		{
			get { return m_Font ?? (m_Font = new Font(FontFamily.GenericSansSerif, m_FontSize)); }
		}
		private StringFormat Format
		{
			get
			{
				StringFormat f = new StringFormat(StringFormatFlags.NoClip);
				if (m_Alignment == MiddleCenter || m_Alignment == MiddleTop || m_Alignment == MiddleBottom)
					f.Alignment = StringAlignment.Center;
				else if (m_Alignment == MiddleRight)
					f.Alignment = StringAlignment.Far;
				if (!m_Wrapping) f.FormatFlags |= StringFormatFlags.NoWrap;
				return f;
			}
		}
		private void Measure()
		{
			SizeF s = s_Measure.MeasureString(m_Text.Length == 0 ? " " : m_Text, Font, m_Wrapping ? (int)m_WrappingWidth : 100000, Format);
			if (m_Text.Length == 0) s.Width = 0;
			Bounds = new RectangleF(Position, new SizeF((float)Math.Ceiling(s.Width), (float)Math.Ceiling(s.Height)));
		}
		internal override void Paint(Graphics g, GoView view)
		{
			RectangleF r = Bounds;
			StringFormat f = Format;
			if (m_Wrapping)
			{
				// lay out at the width it was measured with, placed by the alignment
				if (f.Alignment == StringAlignment.Center) r.X += (r.Width - m_WrappingWidth) / 2;
				else if (f.Alignment == StringAlignment.Far) r.X = r.Right - m_WrappingWidth;
				r.Width = m_WrappingWidth;
			}
			g.TextRenderingHint = TextRenderingHint.AntiAlias;
			using (Brush b = new SolidBrush(m_TextColor))
				g.DrawString(m_Text, Font, b, r, f);
		}
	}

	public class GoPolygon : GoShape
	{
		private readonly List<PointF> m_Points = new List<PointF>();

		public virtual int AddPoint(float x, float y)
		{
			m_Points.Add(new PointF(x, y));
			OnBoundsChanged();
			return m_Points.Count - 1;
		}
		public override RectangleF Bounds
		{
			get { return m_Points.Count > 0 ? PointsBounds(m_Points) : base.Bounds; }
			set
			{
				if (m_Points.Count == 0) { base.Bounds = value; return; }
				MapPoints(m_Points, Bounds, value);
				OnBoundsChanged();
			}
		}
		internal override void Paint(Graphics g, GoView view)
		{
			if (m_Points.Count < 3) return;
			PointF[] a = m_Points.ToArray();
			if (Brush != null) g.FillPolygon(Brush, a);
			if (Pen != null) g.DrawPolygon(Pen, a);
		}
	}

	/// <summary>In-place editors never occur here (everything is Editable=false).</summary>
	public class GoControl : GoObject
	{
		/// <summary>
		/// Always gives null in this stub, so no control exists for any view; in GoDiagram,
		/// GetControl finds or creates this object's control for the given view.
		/// </summary>
		public virtual Control GetControl(GoView view) { return null; }
	}
}
