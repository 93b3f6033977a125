// STAND-IN for the Northwoods.Go (GoDiagram) library, not the real library: written from the suite's callers
// (shared/gaps/northwoods.md). This file: GoNode, GoIconicNode, GoPort, GoBoxPort, GoPortLinkEnumerator, GoComment, GoBalloon.
namespace Northwoods.Go
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	public class GoNode : GoGroup, IGoNode
	{
		private GoText m_NodeLabel;

		public GoObject GoObject { get { return this; } }
		public virtual GoText Label
		{
			get { return m_NodeLabel; }
			set { RemoveChild(m_NodeLabel); m_NodeLabel = value; Add(value); }
		}
		public virtual string Text
		{
			get { return Label != null ? Label.Text : null; }
			set { if (Label != null) Label.Text = value; }
		}
		/// <summary>Shown by the view while the mouse rests on the node.</summary>
		public virtual string ToolTipText { get; set; }
		public IEnumerable<IGoPort> Ports
		{
			get
			{
				List<IGoPort> ports = new List<IGoPort>();
				foreach (GoObject c in this)
					if (c is IGoPort) ports.Add((IGoPort)c);
				return ports;
			}
		}
	}

	/// <summary>An icon with its label centred underneath and a port over the icon.</summary>
	public class GoIconicNode : GoNode
	{
		private GoObject m_Icon;
		private GoPort m_Port;

		public virtual void Initialize(ImageList imglist, int imgindex, string name)
		{
			Initializing = true;
			GoImage img = new GoImage();
			img.ImageList = imglist;
			img.Index = imgindex;
			img.Size = new SizeF(32, 32);
			Icon = img;
			GoText label = new GoText();
			label.Alignment = MiddleTop;
			label.Text = name;
			Label = label;
			GoPort port = new GoPort();
			port.Bounds = img.Bounds;
			Port = port;
			Initializing = false;
			LayoutChildren(null);
		}
		public virtual GoObject Icon
		{
			get { return m_Icon; }
			set { RemoveChild(m_Icon); m_Icon = value; Add(value); }
		}
		public GoImage Image { get { return m_Icon as GoImage; } }
		/// <summary>Setting the port replaces the child.</summary>
		public virtual GoPort Port
		{
			get { return m_Port; }
			set { RemoveChild(m_Port); m_Port = value; Add(value); }
		}
		public override void LayoutChildren(GoObject childchanged)
		{
			if (m_Icon == null) return;
			RectangleF ib = m_Icon.Bounds;
			if (Label != null) Label.Position = new PointF(ib.X + ib.Width / 2 - Label.Width / 2, ib.Bottom);
			if (m_Port != null) m_Port.Center = m_Icon.Center;
		}
	}

	/// <summary>
	/// Where links attach. Links route from GetFromLinkPoint/Dir to GetToLinkPoint/Dir and re-route
	/// whenever the port moves. Ports draw nothing (every port here has Style None).
	/// </summary>
	public class GoPort : GoShape, IGoPort
	{
		private readonly List<IGoLink> m_Links = new List<IGoLink>();
		private GoPortLinkEnumerator m_DestinationLinks;

		public GoObject GoObject { get { return this; } }
		public IGoNode Node
		{
			get
			{
				for (GoObject o = m_Parent; o != null; o = o.m_Parent)
					if (o is IGoNode) return (IGoNode)o;
				return null;
			}
		}
		public virtual GoPortStyle Style { get; set; } = GoPortStyle.Object;
		public virtual bool IsValidFrom { get; set; } = true;
		public virtual bool IsValidTo { get; set; } = true;
		public virtual float EndSegmentLength { get; set; } = 10;

		public virtual PointF GetFromLinkPoint(IGoLink link) { return Center; }
		public virtual PointF GetToLinkPoint(IGoLink link) { return Center; }
		public virtual float GetFromLinkDir(IGoLink link) { return AngleTo(link.ToPort); }
		public virtual float GetToLinkDir(IGoLink link) { return AngleTo(link.FromPort); }
		public virtual bool IsOrthogonal(IGoLink link) { return false; }
		private float AngleTo(IGoPort other)
		{
			if (other == null) return 0;
			PointF c = Center, o = other.GoObject.Center;
			return GoStroke.GetAngle(o.X - c.X, o.Y - c.Y);
		}

		public bool IsLinked(IGoPort other)
		{
			foreach (IGoLink l in m_Links)
				if ((l.FromPort == this && l.ToPort == other) || (l.ToPort == this && l.FromPort == other)) return true;
			return false;
		}
		/// <summary>One enumerator per port; Reset takes a fresh snapshot of the links leaving the port.</summary>
		public GoPortLinkEnumerator DestinationLinks
		{
			get { return m_DestinationLinks ?? (m_DestinationLinks = new GoPortLinkEnumerator(this)); }
		}
		internal List<IGoLink> Links { get { return m_Links; } }

		internal void UpdateLinks()
		{
			foreach (IGoLink l in m_Links.ToArray())
			{
				GoLink real = GoLink.RealOf(l);
				if (real != null) real.UpdateRoute();
			}
		}
		internal override void OnBoundsChanged()
		{
			base.OnBoundsChanged();
			UpdateLinks();
		}
	}

	/// <summary>
	/// Behaves exactly like GoPort here, ending links at the centre, whereas GoDiagram's box port
	/// attaches links to the sides of its node's box.
	/// </summary>
	public class GoBoxPort : GoPort { }

	public class GoPortLinkEnumerator : IEnumerator<IGoLink>, IEnumerable<IGoLink>
	{
		private readonly GoPort m_Port;
		private IGoLink[] m_Items;
		private int m_Index;

		internal GoPortLinkEnumerator(GoPort port)
		{
			m_Port = port;
			Reset();
		}
		public IGoLink Current { get { return m_Index >= 0 && m_Index < m_Items.Length ? m_Items[m_Index] : null; } }
		object IEnumerator.Current { get { return Current; } }
		public bool MoveNext() { return ++m_Index < m_Items.Length; }
		public void Reset()
		{
			m_Items = m_Port.Links.FindAll(delegate(IGoLink l) { return l.FromPort == m_Port; }).ToArray();
			m_Index = -1;
		}
		public void Dispose() { }
		public IEnumerator<IGoLink> GetEnumerator() { Reset(); return this; }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>A text on a light yellow body; the bounds are the body (label plus margin).</summary>
	public class GoComment : GoGroup
	{
		internal const float Margin = 4;
		private readonly GoText m_CommentLabel = new GoText();

		public GoComment()
		{
			m_CommentLabel.Multiline = true;
			Add(m_CommentLabel);
		}
		public virtual GoText Label { get { return m_CommentLabel; } }
		public virtual string Text
		{
			get { return m_CommentLabel.Text; }
			set { m_CommentLabel.Text = value; }
		}
		public override RectangleF Bounds
		{
			get { RectangleF r = base.Bounds; r.Inflate(Margin, Margin); return r; }
			set { value.Inflate(-Margin, -Margin); base.Bounds = value; }
		}
		public override bool ContainsPoint(PointF p)
		{
			return Bounds.Contains(p);
		}
		internal static readonly Brush s_BodyBrush = new SolidBrush(Color.LightYellow);
		internal override void Paint(Graphics g, GoView view)
		{
			RectangleF r = Bounds;
			g.FillRectangle(s_BodyBrush, r);
			g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
			base.Paint(g, view);
		}
	}

	/// <summary>A comment with a callout pointing at its Anchor.</summary>
	public class GoBalloon : GoComment
	{
		private GoObject m_Anchor;

		public virtual GoObject Anchor
		{
			get { return m_Anchor; }
			set { m_Anchor = value; Changed(); }
		}
		internal override void Paint(Graphics g, GoView view)
		{
			if (m_Anchor != null)
			{
				RectangleF b = Bounds, a = m_Anchor.Bounds;
				PointF c = new PointF(b.X + b.Width / 2, b.Y + b.Height / 2);
				PointF t = new PointF(Math.Max(a.Left, Math.Min(a.Right, c.X)), Math.Max(a.Top, Math.Min(a.Bottom, c.Y)));
				float dx = t.X - c.X, dy = t.Y - c.Y, len = (float)Math.Sqrt(dx * dx + dy * dy);
				if (len >= 1)
				{
					float w = Math.Min(8, Math.Min(b.Width, b.Height) / 2);
					PointF[] tri = { new PointF(c.X - dy / len * w, c.Y + dx / len * w), t, new PointF(c.X + dy / len * w, c.Y - dx / len * w) };
					g.FillPolygon(s_BodyBrush, tri);
					g.DrawPolygon(Pens.Gray, tri);
				}
			}
			base.Paint(g, view);
		}
	}
}
