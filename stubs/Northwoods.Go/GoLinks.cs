// STAND-IN for the Northwoods.Go (GoDiagram) library, not the real library: written from the suite's callers
// (shared/gaps/northwoods.md). This file: GoStroke, GoLink, GoLabeledLink.
namespace Northwoods.Go
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// A line through a list of points, kept exactly as set. Bezier style rounds the corners by
	/// Curviness; ToArrow draws a filled arrowhead at the last point.
	/// </summary>
	public class GoStroke : GoShape
	{
		internal readonly List<PointF> m_Points = new List<PointF>();
		internal GoStrokeStyle m_Style;
		internal bool m_ToArrow;
		private float m_Curviness = 10;

		/// <summary>Degrees in [0,360): 0 is +X (right), 90 is +Y (down).</summary>
		public static float GetAngle(float dx, float dy)
		{
			float a = (float)(Math.Atan2(dy, dx) * 180 / Math.PI);
			return a < 0 ? a + 360 : a;
		}
		public virtual float Curviness { get { return m_Curviness; } set { m_Curviness = value; Changed(); } }
		public virtual int PointsCount { get { return m_Points.Count; } }
		public virtual PointF GetPoint(int i) { return m_Points[i]; }
		public virtual void SetPoint(int i, PointF p) { m_Points[i] = p; OnBoundsChanged(); }
		public virtual int AddPoint(PointF p) { m_Points.Add(p); OnBoundsChanged(); return m_Points.Count - 1; }
		public virtual void ClearPoints() { m_Points.Clear(); OnBoundsChanged(); }
		internal void SetPoints(List<PointF> pts)
		{
			m_Points.Clear();
			m_Points.AddRange(pts);
			OnBoundsChanged();
		}

		internal override bool HasBounds { get { return m_Points.Count > 0; } }
		public override RectangleF Bounds
		{
			get { return m_Points.Count > 0 ? PointsBounds(m_Points) : base.Bounds; }
			set
			{
				if (m_Points.Count == 0) return;
				MapPoints(m_Points, Bounds, value);
				OnBoundsChanged();
			}
		}

		/// <summary>The point halfway along the line.</summary>
		internal PointF MidPoint()
		{
			float half = 0;
			for (int i = 1; i < m_Points.Count; i++) half += Distance(m_Points[i - 1], m_Points[i]);
			half /= 2;
			for (int i = 1; i < m_Points.Count; i++)
			{
				float d = Distance(m_Points[i - 1], m_Points[i]);
				if (d > 0 && half <= d)
					return new PointF(m_Points[i - 1].X + (m_Points[i].X - m_Points[i - 1].X) * half / d, m_Points[i - 1].Y + (m_Points[i].Y - m_Points[i - 1].Y) * half / d);
				half -= d;
			}
			return m_Points[0];
		}
		private static float Distance(PointF a, PointF b)
		{
			return (float)Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
		}
		private static PointF Toward(PointF from, PointF to, float len)
		{
			float d = Distance(from, to);
			return d == 0 ? from : new PointF(from.X + (to.X - from.X) * len / d, from.Y + (to.Y - from.Y) * len / d);
		}

		/// <summary>Near the line (not just inside the bounding box).</summary>
		public override bool ContainsPoint(PointF p)
		{
			float tol = 4 + (Pen != null ? Pen.Width / 2 : 0);
			for (int i = 1; i < m_Points.Count; i++)
			{
				PointF a = m_Points[i - 1], b = m_Points[i];
				float l2 = (b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y);
				float t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * (b.X - a.X) + (p.Y - a.Y) * (b.Y - a.Y)) / l2));
				if (Distance(p, new PointF(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y))) <= tol) return true;
			}
			return false;
		}

		internal override void Paint(Graphics g, GoView view)
		{
			int n = m_Points.Count;
			if (n < 2) return;
			Pen pen = Pen ?? Pens.Black;
			PointF[] pts = m_Points.ToArray();
			PointF[] arrow = null;
			if (m_ToArrow)
			{
				PointF tip = pts[n - 1];
				int k = n - 2;
				while (k > 0 && pts[k] == tip) k--;
				PointF back = Toward(tip, pts[k], 10);
				float ux = (tip.X - back.X) / 10, uy = (tip.Y - back.Y) / 10;
				arrow = new PointF[] { tip, new PointF(back.X - uy * 4, back.Y + ux * 4), new PointF(back.X + uy * 4, back.Y - ux * 4) };
				pts[n - 1] = Toward(tip, pts[k], 8);
			}
			using (GraphicsPath path = new GraphicsPath())
			{
				// Bezier style here only rounds the inner corners, whereas GoDiagram's Bezier
				// style takes the stroke's points as cubic Bezier control points.
				if (m_Style == GoStrokeStyle.Bezier && n > 2)
				{
					PointF prev = pts[0];
					for (int i = 1; i < n - 1; i++)
					{
						float r = Math.Min(m_Curviness, Math.Min(Distance(pts[i - 1], pts[i]), Distance(pts[i], pts[i + 1])) / 2);
						PointF a = Toward(pts[i], pts[i - 1], r), b = Toward(pts[i], pts[i + 1], r);
						path.AddLine(prev, a);
						path.AddBezier(a, pts[i], pts[i], b);
						prev = b;
					}
					path.AddLine(prev, pts[n - 1]);
				}
				else
					path.AddLines(pts);
				g.DrawPath(pen, path);
			}
			if (arrow != null)
			{
				if (Brush != null)
					g.FillPolygon(Brush, arrow);
				else
					using (Brush b = new SolidBrush(pen.Color)) g.FillPolygon(b, arrow);
			}
		}
	}

	/// <summary>
	/// A stroke between two ports. Setting both ports computes the route; when a port moves the link
	/// routes again (Calculate) or maps its stored points onto the new ends (Scale).
	/// </summary>
	public class GoLink : GoStroke, IGoLink
	{
		private IGoPort m_FromPort;
		private IGoPort m_ToPort;
		internal bool m_Orthogonal;
		internal GoLinkAdjustingStyle m_Adjusting;

		public GoObject GoObject { get { return this; } }
		/// <summary>The link the ports know: the labeled link around this one, if any.</summary>
		internal IGoLink Owner { get { return (IGoLink)(m_Parent as GoLabeledLink) ?? this; } }
		internal static GoLink RealOf(IGoLink link)
		{
			return link is GoLabeledLink ? ((GoLabeledLink)link).RealLink : link as GoLink;
		}

		public IGoPort FromPort { get { return m_FromPort; } set { SetPort(ref m_FromPort, value); } }
		public IGoPort ToPort { get { return m_ToPort; } set { SetPort(ref m_ToPort, value); } }
		public IGoNode FromNode { get { return m_FromPort != null ? m_FromPort.Node : null; } }
		public IGoNode ToNode { get { return m_ToPort != null ? m_ToPort.Node : null; } }

		private void SetPort(ref IGoPort field, IGoPort value)
		{
			if (field is GoPort) ((GoPort)field).Links.Remove(Owner);
			field = value;
			if (value is GoPort && !((GoPort)value).Links.Contains(Owner)) ((GoPort)value).Links.Add(Owner);
			CalculateRoute();
			Changed();
		}

		internal void UpdateRoute()
		{
			// Scale is the only style that keeps the stored points; any other style, Stretch and
			// End included, routes again from scratch here, whereas in GoDiagram those styles
			// adjust the existing points.
			if (m_Adjusting == GoLinkAdjustingStyle.Scale && m_Points.Count >= 2)
				ScaleRoute();
			else
				CalculateRoute();
		}

		/// <summary>
		/// End point, a segment of EndSegmentLength along the port's direction, then (orthogonal) one or two
		/// bends to the mirrored segment at the other end.
		/// </summary>
		internal void CalculateRoute()
		{
			GoPort from = m_FromPort as GoPort, to = m_ToPort as GoPort;
			if (from == null || to == null) return;
			IGoLink link = Owner;
			PointF p0 = from.GetFromLinkPoint(link), p3 = to.GetToLinkPoint(link);
			float d0 = from.GetFromLinkDir(link), d3 = to.GetToLinkDir(link);
			PointF p1 = Along(p0, d0, from.EndSegmentLength), p2 = Along(p3, d3, to.EndSegmentLength);
			List<PointF> pts = new List<PointF>();
			pts.Add(p0);
			pts.Add(p1);
			if (m_Orthogonal || from.IsOrthogonal(link) || to.IsOrthogonal(link))
			{
				bool h0 = IsHorizontal(d0), h3 = IsHorizontal(d3);
				if (h0 && h3)
				{
					float mx = (p1.X + p2.X) / 2;
					pts.Add(new PointF(mx, p1.Y));
					pts.Add(new PointF(mx, p2.Y));
				}
				else if (!h0 && !h3)
				{
					float my = (p1.Y + p2.Y) / 2;
					pts.Add(new PointF(p1.X, my));
					pts.Add(new PointF(p2.X, my));
				}
				else
					pts.Add(h0 ? new PointF(p2.X, p1.Y) : new PointF(p1.X, p2.Y));
			}
			pts.Add(p2);
			pts.Add(p3);
			SetPoints(pts);
		}
		private static PointF Along(PointF p, float angle, float len)
		{
			double a = angle * Math.PI / 180;
			return new PointF(p.X + (float)(Math.Cos(a) * len), p.Y + (float)(Math.Sin(a) * len));
		}
		private static bool IsHorizontal(float angle)
		{
			return Math.Abs(Math.Cos(angle * Math.PI / 180)) > 0.5;
		}

		/// <summary>Maps every stored point, axis by axis, from the old ends onto the ports' current ends.</summary>
		private void ScaleRoute()
		{
			GoPort from = m_FromPort as GoPort, to = m_ToPort as GoPort;
			if (from == null || to == null) return;
			IGoLink link = Owner;
			PointF a0 = m_Points[0], b0 = m_Points[m_Points.Count - 1];
			PointF a1 = from.GetFromLinkPoint(link), b1 = to.GetToLinkPoint(link);
			if (a0 == a1 && b0 == b1) return;
			List<PointF> pts = new List<PointF>();
			foreach (PointF p in m_Points)
				pts.Add(new PointF(Map(p.X, a0.X, b0.X, a1.X, b1.X), Map(p.Y, a0.Y, b0.Y, a1.Y, b1.Y)));
			pts[0] = a1;
			pts[pts.Count - 1] = b1;
			SetPoints(pts);
		}
		private static float Map(float v, float a0, float b0, float a1, float b1)
		{
			return Math.Abs(b0 - a0) < 0.5f ? v + ((a1 - a0) + (b1 - b0)) / 2 : a1 + (v - a0) * (b1 - a1) / (b0 - a0);
		}
	}

	/// <summary>A link (RealLink) with an optional MidLabel kept at the middle of the route.</summary>
	public class GoLabeledLink : GoGroup, IGoLink
	{
		internal const int PointHandle = 8192;
		private readonly GoLink m_RealLink = new GoLink();
		private GoObject m_MidLabel;

		public GoLabeledLink()
		{
			Add(m_RealLink);
		}
		public GoObject GoObject { get { return this; } }
		public GoLink RealLink { get { return m_RealLink; } }
		public IGoPort FromPort { get { return m_RealLink.FromPort; } set { m_RealLink.FromPort = value; } }
		public IGoPort ToPort { get { return m_RealLink.ToPort; } set { m_RealLink.ToPort = value; } }
		public IGoNode FromNode { get { return m_RealLink.FromNode; } }
		public IGoNode ToNode { get { return m_RealLink.ToNode; } }
		public bool Orthogonal { get { return m_RealLink.m_Orthogonal; } set { m_RealLink.m_Orthogonal = value; } }
		public GoStrokeStyle Style { get { return m_RealLink.m_Style; } set { m_RealLink.m_Style = value; Changed(); } }
		public bool ToArrow { get { return m_RealLink.m_ToArrow; } set { m_RealLink.m_ToArrow = value; Changed(); } }
		public Pen Pen { get { return m_RealLink.Pen; } set { m_RealLink.Pen = value; } }
		public Brush Brush { get { return m_RealLink.Brush; } set { m_RealLink.Brush = value; } }
		/// <summary>
		/// Only stored: the end handles have Id 0 and are never picked, so no link end can be
		/// dragged to another port here, unlike GoDiagram, where Relinkable lets the user do that.
		/// </summary>
		public bool Relinkable { get; set; }
		/// <summary>Calculate on a link without points routes it again at once.</summary>
		public GoLinkAdjustingStyle AdjustingStyle
		{
			get { return m_RealLink.m_Adjusting; }
			set
			{
				m_RealLink.m_Adjusting = value;
				if (value == GoLinkAdjustingStyle.Calculate && m_RealLink.PointsCount == 0) m_RealLink.CalculateRoute();
			}
		}
		public virtual GoObject MidLabel
		{
			get { return m_MidLabel; }
			set { RemoveChild(m_MidLabel); m_MidLabel = value; Add(value); }
		}
		public override void LayoutChildren(GoObject childchanged)
		{
			if (m_MidLabel != null && m_RealLink.PointsCount >= 2) m_MidLabel.Center = m_RealLink.MidPoint();
		}
		public override bool ContainsPoint(PointF p)
		{
			return m_RealLink.ContainsPoint(p) || (m_MidLabel != null && m_MidLabel.Visible && m_MidLabel.ContainsPoint(p));
		}
		/// <summary>A handle on every route point; the inner ones can be dragged (DoResize).</summary>
		public override void AddSelectionHandles(GoSelection sel, GoObject selectedObj)
		{
			RemoveSelectionHandles(sel);
			int n = m_RealLink.PointsCount;
			for (int i = 0; i < n; i++)
				sel.CreateResizeHandle(this, selectedObj, m_RealLink.GetPoint(i), i > 0 && i < n - 1 ? PointHandle + i : 0, true);
		}
		public override void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
		{
			if (whichHandle >= PointHandle && whichHandle - PointHandle < m_RealLink.PointsCount)
			{
				if (evttype != GoInputState.Cancel) m_RealLink.SetPoint(whichHandle - PointHandle, newPoint);
			}
			else
				base.DoResize(view, origRect, newPoint, whichHandle, evttype, min, max);
		}
	}
}
