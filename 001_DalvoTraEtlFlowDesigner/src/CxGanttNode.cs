/*
 * Draws one task of a Gantt chart as a node the user cannot drag. The node is a bar-shaped polygon
 * with an input port at its left end, an output port at its right end, and a centred label that
 * cannot be edited. Setting TaskName refreshes the label and the tooltip. Setting Duration turns
 * seconds into a pixel width using the owning view's grid cell size and time-scale unit, so
 * ViewOwner must be set before Duration. Selection handles, layout and resizing are overridden so
 * that by default only the right edge can be dragged, and the width never drops below 10.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Resources;
using Northwoods.Go;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxGanttNode : GoNode
	{
		/// <summary>
		/// The node starts at 100 by 20; SetDuration later replaces both values with a width taken
		/// from the duration and a height taken from the grid cell.
		/// </summary>
		protected const float NODE_HEIGHT = 20;
		protected const float NODE_WIDTH = 100;

		/// <summary>
		/// X and Y values with the same digit are paired into the polygon's vertices in the
		/// constructor, and X4 (10) also serves as the port size and the minimum width.
		/// </summary>
		protected const float X1 = 0;
		protected const float X2 = 0;
		protected const float X3 = 5;
		protected const float X4 = 10;
		protected const float X5 = NODE_WIDTH - 10;
		protected const float X6 = NODE_WIDTH - 5;
		protected const float X7 = NODE_WIDTH;
		protected const float X8 = NODE_WIDTH;

		protected const float Y1 = 0;
		protected const float Y2 = 16;
		protected const float Y3 = NODE_HEIGHT;
		protected const float Y4 = 16;
		protected const float Y5 = 16;
		protected const float Y6 = NODE_HEIGHT;
		protected const float Y7 = 16;
		protected const float Y8 = NODE_HEIGHT - NODE_HEIGHT;

		#region protected fields

		/// <summary>
		/// When set, LayoutChildren sizes this polygon to the label and centres it on the node;
		/// when null, only the label is positioned.
		/// </summary>
		protected GoPolygon		m_GanttPolygon = null;
		protected GoText 		m_Label = null;
		protected Brush			m_NodeBrush = Brushes.Azure;
		protected Pen			m_NodePen = new Pen(Color.Black, 1);

		/// <summary>
		/// Only the right side starts out resizable, so AddSelectionHandles activates just the
		/// middle-right handle unless a caller changes these flags.
		/// </summary>
		protected bool			m_ResizeByTop = false;
		protected bool			m_ResizeByBottom = false;
		protected bool			m_ResizeByLeft = false;
		protected bool			m_ResizeByRight = true;

		protected GoPort		m_PortIn = null;
		protected GoPort		m_PortOut = null;

		protected string		m_TaskName = "Gantt node";
		/// <summary>
		/// Kept in seconds; SetDuration divides by the seconds in the current time unit when it
		/// computes the width.
		/// </summary>
		protected int			m_Duration = 0; // duration in seconds

		protected CxEtlView		m_ViewOwner = null;
		#endregion

		#region Constructor
		public CxGanttNode(CxEtlView viewOwner)
			: base()
		{
			
			this.Size = new SizeF(NODE_WIDTH, NODE_HEIGHT);

			this.ViewOwner = viewOwner;


			// The user cannot drag the node, so its horizontal position is left to the code that
			// places it, and only its width changes on the chart.
			this.Movable = false;
			
			// The vertices trace (0,0),(0,16),(5,20),(10,16),(90,16),(95,20),(100,16),(100,0): a
			// bar 16 high with a small triangular tab that drops to 20 at each end.
			GoPolygon gp = new GoPolygon();
			gp.AddPoint(X1, Y1);
			gp.AddPoint(X1, Y2);
			gp.AddPoint(X3, Y3);
			gp.AddPoint(X4, Y4);
			gp.AddPoint(X5, Y5);
			gp.AddPoint(X6, Y6);
			gp.AddPoint(X7, Y7);
			gp.AddPoint(X8, Y8);
			gp.Brush = m_NodeBrush;
			gp.Pen = m_NodePen;
			gp.Selectable = false;

			m_PortIn = new GoPort();
			m_PortIn.Style = GoPortStyle.None;
			m_PortIn.Brush = null;
			// With IsValidFrom false, links can end at this 10x10 port in the top-left corner but
			// cannot start from it.
			m_PortIn.IsValidFrom = false;
			m_PortIn.Bounds = new RectangleF(X1, Y1, X4, X4);


			m_PortOut = new GoPort();
			m_PortOut.Style = GoPortStyle.None;
			m_PortOut.Brush = null;
			// The output port sits at (90,8), 10x10, at the right end; with IsValidTo false, links
			// can start from it but cannot end at it.
			m_PortOut.IsValidTo = false;
			m_PortOut.Bounds = new RectangleF(X5, 8, X4, X4);

			// then the polygon
			this.Add(gp);
			this.Add(m_PortIn);
			this.Add(m_PortOut);
			
			// add the label with the text
			m_Label = CreateLabel(this.TaskName);
			this.Add(m_Label);
			this.Label.Text = "Show";
			this.Label.Text = this.TaskName;	
			
		}	
		#endregion

		#region propreties
		public bool ResizeByTop
		{
			get	{return m_ResizeByTop; }
			set { m_ResizeByTop = value; }
		}
		
		public bool ResizeByBottom
		{
			get	{return m_ResizeByBottom; }
			set { m_ResizeByBottom = value; }
		}

		public bool ResizeByLeft
		{
			get	{return m_ResizeByLeft; }
			set { m_ResizeByLeft = value; }
		}

		public bool ResizeByRight
		{
			get	{return m_ResizeByRight; }
			set { m_ResizeByRight= value; }
		}

	
		public string TaskName
		{
			get	{return m_TaskName; }
			set 
			{ 
				m_TaskName = value;
				// SetNodeText copies the new name into the label and rebuilds the tooltip, so both
				// always show the current name.
				this.SetNodeText();
				
			}
		}
		

		public int Duration
		{
			get	{return m_Duration; }
			// Setting the duration also resizes the node and refreshes the tooltip through
			// SetDuration.
			set {	this.SetDuration(value);}
		}
	
		public override GoText Label
		{
			get 
			{
				if (m_Label != null)
					return m_Label;
				else
					return null;
			}
		}

		
		public GoPort PortIn
		{
			get	{return m_PortIn; }
			set { m_PortIn = value; }
		}
		
		public GoPort PortOut
		{
			get	{return m_PortOut; }
			set { m_PortOut = value; }
		}	
		
		public CxEtlView ViewOwner
		{
			get	{return m_ViewOwner; }
			set { m_ViewOwner = value; }
		}
		
		#endregion

		#region Public methods
		public override void AddSelectionHandles(GoSelection sel, GoObject selectedObject) 
		{
			// remove the old resize handles first just in case anything has changed
			this.RemoveSelectionHandles(sel);

			// When the node cannot be resized or reshaped, it gets only a plain bounding outline
			// and no resize handles.
			if (!CanResize() || !CanReshape()) 
			{
				sel.CreateBoundingHandle(this, selectedObject);
				return;
			}

			// then add know resize something handles
			RectangleF r = this.Bounds;

			// left, top, right, bottom:
			float XPos1 = r.X;
			// Handle points come from the current bounds; for bounds (50,30,100,20), the
			// middle-right handle lands at (150,40).
			float XPos2 = r.X + r.Width/2;
			float XPos3 = r.X + r.Width;
			
			float YPos1 = r.Y;
			float YPos2 = r.Y + r.Height/2;
			float YPos3 = r.Y + r.Height;
		
			// order for the corners are top-left, bottom-left,
			// top-right, bottom-right

			sel.CreateResizeHandle(this, selectedObject,
				new PointF(XPos1, YPos1), 0, false);
			
			// make resize handles
			sel.CreateResizeHandle(this, selectedObject,
				new PointF(XPos1, YPos3), 0, false);
			// Corner handles are created with id 0 and false, so they mark the corners but do not
			// resize the node.
			sel.CreateResizeHandle(this, selectedObject,
				new PointF(XPos3, YPos1), 0, false); 
			sel.CreateResizeHandle(this, selectedObject,
				new PointF(XPos3, YPos3), 0, false);

			              
			// order for the sides are left, top, bottom, right
			
			int hndlLeft = ResizeByLeft ? GoObject.MiddleLeft : 0;
			// A side handle gets its GoObject spot id and a true flag only when its ResizeBy flag
			// is on; otherwise it gets id 0 and cannot be dragged.
			int hndlTop = ResizeByTop ? GoObject.MiddleTop : 0;
			int hndlBottom = ResizeByBottom ? GoObject.MiddleBottom : 0;
			int hndlRight = ResizeByRight ? GoObject.MiddleRight : 0;

			
			sel.CreateResizeHandle(this, selectedObject,
				new PointF(XPos1, YPos2), hndlLeft, ResizeByLeft);
			
			sel.CreateResizeHandle(this, selectedObject,
				new PointF(XPos2, YPos1), hndlTop, ResizeByTop);
			
			
			sel.CreateResizeHandle(this, selectedObject,
				new PointF(XPos2, YPos3), hndlBottom, ResizeByBottom);

			sel.CreateResizeHandle(this, selectedObject,
				new PointF(XPos3, YPos2), hndlRight, ResizeByRight);

		}

		public override void LayoutChildren(GoObject childchanged)	
		{
			// Layout is skipped while the group is still initializing, because its children may
			// not be in place yet.
			if (Initializing)
				return;
			
			if (Label != null)
			{
				if (m_GanttPolygon != null)
				{

					SizeF s = Label.Size;
					// The polygon is padded around the label by 10 on each side and 10 in height;
					// an 80x14 label gives a 100x24 polygon centred on the node's Location.
					s.Width = s.Width + X4*2;
					s.Height = s.Height + X4;

					RectangleF r = m_GanttPolygon.Bounds;

					r.Size = s;

				
					m_GanttPolygon.Bounds = this.SetRectangleSpotLocation(
						r, GoObject.MiddleCenter, this.Location);
					
					Label.SetSpotLocation(
						GoObject.MiddleCenter, m_GanttPolygon, GoObject.MiddleCenter);
				}
				else
				{
					// Without a polygon, the label is simply centred on the whole node.
					Label.SetSpotLocation(GoObject.MiddleCenter, this, GoObject.MiddleCenter);
				}


				
			}			
			
			// The base layout runs after the label is placed, whichever branch was taken.
			base.LayoutChildren(childchanged);		
		}

		public override void DoResize(GoView view, 
										   RectangleF origRect, 
										   PointF newPoint, 
										   int whichHandle, 
										   GoInputState evttype, 
										   SizeF min, 
										   SizeF max)
		{
			// do not let the user make this node too small
			if (min.Width < X4)
			{
				// The minimum width is raised to 10, the same floor that SetDuration applies, so
				// dragging cannot make the bar narrower than that.
				min.Width = X4;
			}	
		
			base.DoResize(view, origRect, newPoint, whichHandle, evttype, min, max);
		}

		

		#endregion

		#region Protected methods

		/// <summary>
		/// The label wraps across lines and cannot be selected or edited, so clicks act on the node
		/// rather than on its text.
		/// </summary>
		protected virtual GoText CreateLabel(string name)
		{
			GoText text = new GoText();
			text.Text = name;
			text.Multiline = true;
			text.Wrapping = true;
			text.Selectable = false;
			text.Alignment = GoObject.MiddleCenter;
			text.Editable = false;
			return text;
		}

		protected virtual void SetNodeText()
		{
			if (Label != null)
				Label.Text = m_TaskName;

			SetToolTip();
		}

		protected void SetToolTip()
		{
			// The tooltip shows both the name and the duration, so it is rebuilt whenever either
			// of them changes.
			this.ToolTipText = String.Format("Task - {0}. \nDuartion - {1} sec.", 
				m_TaskName, m_Duration.ToString());
		}

		protected void SetDuration(int newDuration)
		{
			m_Duration = newDuration;

			NxTimeUnit unit = ViewOwner.TimeScaleUnit;
			
			// The raw width is the duration multiplied by the cell width, which is seconds times
			// pixels per time unit, before dividing by the unit's length in seconds.
			SizeF newSize = new SizeF(m_Duration * ViewOwner.GridCellSize.Width, 
									  ViewOwner.GridCellSize.Height);


			switch (unit)
			{
				// Example: 7200 s on a 20-pixel cell with Hours gives 7200*20/3600 = 40; a unit
				// not listed here keeps the raw width, and Months and Years count 30 and 360 days.
				case NxTimeUnit.Minutes:
					newSize.Width = newSize.Width/60;
					break;
				case NxTimeUnit.Hours:
					newSize.Width = newSize.Width/3600;
					break;
				case NxTimeUnit.Days:
					newSize.Width = newSize.Width/(24*3600);
					break;
				case NxTimeUnit.Months:
					newSize.Width = newSize.Width/(30*24*3600);
					break;
				case NxTimeUnit.Years:
					newSize.Width = newSize.Width/(360*24*3600);
					break;
			}
			
			this.Size = newSize;	

			// Widths under 10, including those from a zero duration, are clamped to 10.
			this.Width = newSize.Width >= X4 ? newSize.Width : X4;
			this.Height = newSize.Height;

			this.SetToolTip();
		}
		#endregion
	}
}
