namespace DalvoTra.EtlFlowDesigner
{
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;

	using Northwoods.Go;

	/// <summary>
	/// Displays one instance of an action.
	/// Implemented as a subclass of GoIconicNode with a customized
	/// port (which is why the port is specified in the constructor below).
	/// </summary>
	public class CxEtlNode : GoIconicNode 
	{
		protected CxAbstractActionWidget m_ActionWidget;

		protected PointF m_OrigLoc = new PointF();
		protected PointF m_NewLoc = new PointF();
		protected GoImage m_ClockImage;
		protected NxEtlNodeKind m_Kind = NxEtlNodeKind.Ellipse;

		public CxEtlNode(NxEtlNodeKind kindNode) : base()
		{
			Initialize(null, 0, "name"); 
			Icon.Size = new SizeF(32, 32);
			Editable=false;
			this.Label.Editable = false;
			this.Label.FontSize = 8.0f;
			this.Label.Multiline = true;
			this.Label.Wrapping = true;
			this.Label.WrappingWidth = 120;

			// The custom port must replace the default one before its Bounds are copied from the
			// icon, so links attach around the 32x32 icon area.
			Port = new CxEtlPort();	// replaces the non-null port created by GoIconicNode.Initialize
			// Bounds are taken after Icon.Size is set; moving this above the resize would size the
			// port to the old icon.
			Port.Bounds = Icon.Bounds;
			Port.Visible = false;
			this.Text = "";

			Shadowed = true;
			m_ClockImage = new GoImage();
			m_ClockImage.Size = new SizeF(12, 12);
			m_ClockImage.Top = 20;
			m_ClockImage.Left = 0;
			m_ClockImage.Selectable = false;//can't be selected
			m_ClockImage.Visible = false;//invisible (true -- visible)
			ImageList myImageList = null;
			int imageIndex = 0;
			// Fills both out values from the resource form; the clock image shows whichever cell
			// of that list the index names.
			CxResourceForm.GetSchedulerIcon(out  myImageList, out imageIndex);
			m_ClockImage.ImageList = myImageList;
			m_ClockImage.Index = imageIndex;//in which cell of image 0 -- first gif; 1 -- second ...
			m_ClockImage.Visible = false;
			Add(m_ClockImage);
			// Lays out the children once now that the clock image has been added, because the
			// constructor changes sizes without a move.
			LayoutChildren(null);
		}

		// Determine our position, not our top-left coordinate. If you want the top-left,
		// use the Bounds.Position property. If the above didn't make any sense, then
		// you don't need to override this property; default behavior is to treat
		// the Location as the xy at the top left corner.
		public override PointF Location
		{
			// Location is mapped to Center, so setting Location places the node by its middle
			// rather than its top-left corner.
			get { return Center; }
			set { Center = value; }
		}

		public CxAbstractActionWidget Widget
		{
			get { return m_ActionWidget; }
			set { m_ActionWidget = value; } 
		}

		public override void LayoutChildren(GoObject childchanged)
		{
			base.LayoutChildren (childchanged);
		}

		public NxEtlNodeKind Kind
		{
			get {return m_Kind;}
		}

		public bool IsPredecessor
		{
			get {return false;}
		}

		public override bool IsFixedSize
		{ 
			get { return true; }
		}

		// react to dragging this node by moving other related objects in the same Group
		public override void DoMove(GoView view, PointF origLoc, PointF newLoc)
		{
			base.DoMove(view, origLoc, newLoc);
			// The widget center follows the new location, which is a center point because Location
			// is overridden above.
			m_ActionWidget.Center = newLoc;
			// Comments belonging to this action are shifted by the same delta as the node so they
			// keep their offset from it.
			IList comments = m_ActionWidget.Action.EtlFlowDefinition.FindCommentByAction(m_ActionWidget.Action);
			CxSelectionDefinition selectionDefinition = new CxSelectionDefinition(m_ActionWidget.Action.EtlFlowDefinition.EtlView);
			foreach (CxComment comment in comments)
			{
				// The delta is the same for every comment, for example origLoc (10,10) to newLoc
				// (40,25) moves each comment by (30,15).
				float x = newLoc.X - origLoc.X;
				float y = newLoc.Y - origLoc.Y;
				comment.CommentWidget.MoveBy(x, y);
			}
		}

		public override void OnGotSelection(GoSelection sel)
		{
			base.OnGotSelection(sel);
		}

		/// <summary>
		/// Removes the links leaving this node's port from the document.
		/// </summary>
		public void DeleteLinks()
		{
			// The destination links are copied first so every one is visited while they are removed.
			ArrayList links = new ArrayList();
			foreach (IGoLink link in Port.DestinationLinks)
				links.Add(link);
			foreach (IGoLink link in links)
				m_ActionWidget.CurrentView.Document.Remove((GoObject)link);
		}

		public static bool IsLinked(CxEtlNode a, CxEtlNode b)
		{
			// Nodes without a port are never linked.
			if (a.Port == null || b.Port == null) return false;
			else return a.Port.IsLinked(b.Port);
		}

		public bool ShowSchedulerIcon
		{
			get 
			{
				return m_ClockImage.Visible;
			}
			set
			{
				m_ClockImage.Visible = value;
			}
		}
	}
	// CxEtlPort is basically a copy of a TypicallyOrthogonalPort.
	// I changed the EndSegmentLength so the user can see which links are attached.
	public class CxEtlPort : GoBoxPort
	{
		public CxEtlPort() : base()
		{
			this.Style = GoPortStyle.None;
			this.EndSegmentLength = 15f;
		}

		/// <summary>
		/// Incoming links attach at the middle of the left edge or the middle of the top edge; no
		/// other entry point is produced.
		/// </summary>
		public override PointF GetToLinkPoint(IGoLink aLink)
		{
			PointF p = new PointF(0, 0);
			// different points depending on which port side the destination link is attached to
			if (GetToSide(aLink) == NxPortSide.Left)
			{
				p.X = Bounds.X;
				p.Y = Bounds.Y + Height / 2;
			}
			else
			{
				p.X = Bounds.X + Width / 2;
				p.Y = Bounds.Y;
			}
			return p;
		}

		/// <summary>
		/// Outgoing links leave at the middle of the right edge or the middle of the bottom edge.
		/// </summary>
		public override PointF GetFromLinkPoint(IGoLink aLink)
		{
			PointF p = new PointF(0, 0);
			// different points depending on which port side the source link is attached to
			if (GetFromSide(aLink) == NxPortSide.Right)
			{
				p.X = Bounds.X + Width;
				p.Y = Bounds.Y + Height / 2;
			}
			else
			{
				p.X = Bounds.X + Width / 2;
				p.Y = Bounds.Y + Bounds.Height;
			}
			return p;
		}

		public override float GetToLinkDir(IGoLink aLink)
		{
			return GetSideAngle(GetToSide(aLink));
		}

		public override float GetFromLinkDir(IGoLink aLink)
		{
			return GetSideAngle(GetFromSide(aLink));
		}

		public override bool IsOrthogonal(IGoLink alink)
		{
			return true;	// always treated as orthogonal by an orthogonal link
		}

		/// <summary>
		/// Angles follow the stroke convention of 0 to the right and 90 downward, so Down is 90 and
		/// Up is 270.
		/// </summary>
		private float GetSideAngle(NxPortSide aSide)
		{
			switch (aSide)
			{
				case NxPortSide.Left:
					return 180;
				case NxPortSide.Right:
					return 0;
				case NxPortSide.Down:
					return 90;
				case NxPortSide.Up:
					return 270;
				default:
					return 0;
			}	
		}
		
		// calculate which port side this link should go to -- the four points are what really matters
		private NxPortSide GetToSide(IGoLink aLink)
		{
			PointF p = aLink.FromNode.GoObject.Center;
			PointF current = this.Center;
			float dx = current.X - p.X;
			float dy = current.Y - p.Y;
			// The angle is folded into the range -180 to 180 so the Left range below can be
			// written as one interval.
			float angle = GoStroke.GetAngle(dx, dy);
			if (angle > 180) angle -= 360;
			// Angles from -113 to 67 attach on the left; any other direction, mostly from
			// above-behind, attaches on top.
			if ((-113 <= angle) && (angle <= 67) ) //contains angle up
				return NxPortSide.Left;
			else
				return NxPortSide.Up;
		}

		// calculate from which port side this link should go from -- the four points are what really matter
		private NxPortSide GetFromSide(IGoLink aLink)
		{
			PointF current = this.Center;
			PointF p = aLink.ToNode.GoObject.Center;
			float dx = p.X - current.X;
			float dy = p.Y - current.Y;
			float angle = GoStroke.GetAngle(dx, dy);					
			// Targets lying between 67 and 247 degrees, roughly below or behind, leave from the
			// bottom; the rest leave from the right.
			if ((67 <= angle) && (angle <= 247) )  //contains angle down
				return NxPortSide.Down;
			else
				return NxPortSide.Right;
		}

		private enum NxPortSide
		{
			Left, Up, Right, Down
		}
	}
}
