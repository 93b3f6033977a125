/*
 * Draws a condition as a link from the predecessor action's node port to the owner action's port.
 * The link is gray for delays counted from the start, otherwise colored by outcome, dashed when
 * the owner is an or-joiner, and labelled with any delay. Read and Write store the link's bend
 * points as a "points" count plus "x{i}" and "y{i}" elements. MoveBy and ResetLinkPoint change
 * those points and then redraw. m_PointList is the working copy of the points that Read, Draw,
 * Write and MoveBy share.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Northwoods.Go;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Widget drawing a condition as a link between two actions.
	/// </summary>
	public class CxConditionWidget : CxAbstractWidget, IxConditionWidget, IxGraphConnection
	{
		/// <summary>
		/// Used both for the initial pen and for the pen rebuilt on each Draw.
		/// </summary>
		protected const int LINE_WIDTH = 2;

		protected Pen               m_LinePen;
		protected Color             m_LineColor;
		protected Color             m_HighLightColor;
		protected Brush             m_LineBrush;
		
		/// <summary>
		/// One brush, line color and highlight per outcome, plus a gray set for delays counted from
		/// the start; Draw picks one set into m_LineBrush, m_LineColor and m_HighLightColor.
		/// </summary>
		protected Brush             m_SuccessBrush = Brushes.Green;
		protected Brush             m_FailureBrush = Brushes.Red;
		protected Brush             m_CompleteBrush = Brushes.Blue;
		protected Brush             m_AfterStartBrush = Brushes.Gray;

		protected Color             m_SuccessColor = Color.Green;
		protected Color             m_FailureColor = Color.Red;
		protected Color             m_CompleteColor = Color.Blue;
		protected Color             m_AfterStartColor = Color.Gray;

		protected Color             m_SuccessHighLight = Color.LightGreen;
		protected Color             m_FailureHighLight = Color.LightPink;
		protected Color             m_CompleteHighLight = Color.LightBlue;
		protected Color             m_AfterStartHighLight = Color.LightGray;

		protected Pen               m_SelectionPen;

		protected CxCondition       m_Condition;
		protected CxEtlCondition    m_EtlCondition;

		protected IList             m_PointList = new ArrayList();

		/// <summary>
		/// Builds the blue arrow pen and the link object and points the link back at this widget.
		/// Condition stays null here, and Draw, Owner and Predecessor dereference it.
		/// </summary>
		public CxConditionWidget()
		{
			m_LinePen = new Pen( Brushes.Blue, LINE_WIDTH );
			m_LinePen.EndCap = LineCap.ArrowAnchor;
			m_EtlCondition = new CxEtlCondition();
			m_EtlCondition.Pen = m_LinePen;
			m_EtlCondition.Widget = this;
		}

    public CxConditionWidget( CxCondition condition ) : this() 
    {
      m_Condition = condition;
    }

		#region Property Access Methods
		public CxCondition Condition
		{
			get 
			{ 
				return( m_Condition );
			}
			set 
			{ 
				m_Condition = value;
			}
		}

		public CxEtlCondition EtlCondition
		{
			get
			{
				return m_EtlCondition;
			}
			set
			{
				m_EtlCondition = value;
			}
		}

		/// <summary>
		/// The explicit cast throws InvalidCastException if the action widget is not an
		/// IxAlignable.
		/// </summary>
		public IxAlignable Owner
		{
			get
			{
				return (IxAlignable)Condition.ConditionDefinition.Owner.ActionWidget;
			}
		}

		public IxAlignable Predecessor
		{
			get
			{
				return (IxAlignable)Condition.ConditionDefinition.Predecessor.ActionWidget;
			}
		}

		public override SizeF Size
		{
			get
			{
				return m_EtlCondition.Size;
			}
			set
			{
				m_EtlCondition.Size = value;
			}
		}
		#endregion

		/// <summary>
		/// needsReset is true only if the link was already attached to a port other than the
		/// current predecessor or owner port. For example, if FromPort is node A's port and the
		/// predecessor is now node B, the saved route is dropped. The points are read before the
		/// ports are reassigned so the route can be restored when the ports are unchanged.
		/// </summary>
		public override void Draw( CxEtlView currView )
		{
			bool needsReset = ((m_EtlCondition.FromPort != null) &&
				(m_EtlCondition.FromPort != Condition.ConditionDefinition.Predecessor.ActionWidget.EtlNode.Port)) ||
				((m_EtlCondition.ToPort != null) &&
				(m_EtlCondition.ToPort != Condition.ConditionDefinition.Owner.ActionWidget.EtlNode.Port));

			m_PointList = m_EtlCondition.GetLinkPoints();

			m_EtlCondition.FromPort = null;
			m_EtlCondition.ToPort = null;

			m_EtlCondition.FromPort = Condition.ConditionDefinition.Predecessor.ActionWidget.EtlNode.Port;
			m_EtlCondition.ToPort = Condition.ConditionDefinition.Owner.ActionWidget.EtlNode.Port;
			
			if ( m_PointList.Count > 0 && !needsReset )
				m_EtlCondition.SetLinkPoints(m_PointList);

      // define line and highlight color based on condition type
      if ( (int)m_Condition.ConditionDefinition.DelayTypeEn == (int)NxDelayType.Start )
      {
        m_LineBrush = m_AfterStartBrush;
        m_LineColor = m_AfterStartColor;
        m_HighLightColor = m_AfterStartHighLight;
      }
      else
      {
        // A Type that matches none of the three cases leaves the brush and colors from the
        // previous Draw in place.
        switch( m_Condition.ConditionDefinition.Type )
        {
          case( NxConditionType.OnComplete ):
          {
            m_LineBrush = m_CompleteBrush;
            m_LineColor = m_CompleteColor;
            m_HighLightColor = m_CompleteHighLight;
            break;
          }
          case( NxConditionType.OnFailure ):
          {
            m_LineBrush = m_FailureBrush;
            m_LineColor = m_FailureColor;
            m_HighLightColor = m_FailureHighLight;
            break;
          }
          case( NxConditionType.OnSuccess ):
          {
            m_LineBrush = m_SuccessBrush;
            m_LineColor = m_SuccessColor;
            m_HighLightColor = m_SuccessHighLight;
            break;
          }
        }
      }

      Pen linePen = new Pen( m_LineBrush, LINE_WIDTH );

      // use dashed line when onto OrJoiner
      if ( Condition.ConditionDefinition.Owner.ActionDefinition.IsOrJoiner() )
        linePen.DashStyle = DashStyle.Dash;
      else
        linePen.DashStyle = DashStyle.Solid;

      m_EtlCondition.Pen = linePen;
      m_EtlCondition.Brush = m_LineBrush;

      // Delay is parsed as an int and defaults to 0, so an empty or non-numeric Delay gives no
      // label. The text shows DelayInUnits and the lowercased short unit, padded with two spaces
      // on each side.
      int    delay        = CxUtils.ParseInt( Condition.ConditionDefinition.Delay, 0 );
      string delayInUnits = Condition.ConditionDefinition.DelayInUnits;
      string timeUnit     = CxTimeConverter.GetShortTimeUnit( Condition.ConditionDefinition.DelayTimeUnitEn ).ToString().ToLower();
      string labelString  = ( delay > 0 ) ? String.Format( "  {0} {1}  ", delayInUnits, timeUnit ) : "";

      // A label is also rebuilt when one already exists, so clearing the delay replaces old text
      // with an empty label. DefaultFontSize is static and affects every GoText created
      // afterwards.
      if ( CxUtils.NotEmpty( labelString ) || m_EtlCondition.MidLabel != null )
      {
        GoText.DefaultFontSize = 8;
        GoText midLabel = new GoText();
        midLabel.Alignment     = GoObject.AlignCenter;
        midLabel.Selectable    = false;
        midLabel.Text          = labelString;
        m_EtlCondition.MidLabel = midLabel;
			}

			currView.Doc.InsertCondition( m_EtlCondition );
		} // Draw

		/// <summary>
		/// The count is read from "points", with a missing value treated as "0", and int.Parse
		/// throws on a non-numeric count. A missing coordinate becomes 0. Points are appended to
		/// m_PointList without clearing it first.
		/// </summary>
		public override void Read( XmlNode parent )
		{
			base.Read ( parent );
			string xText;
			string yText;

			string pointsString = CxXmlUtils.ReadTextElement(parent, "points");
			int pointsCount = int.Parse( CxUtils.Nvl(pointsString,"0" ));
			for (int i =0; i < pointsCount; i++ )
			{
				xText = CxXmlUtils.ReadTextElement(parent, "x"+i.ToString());
				yText = CxXmlUtils.ReadTextElement(parent,"y"+i.ToString());	
				PointF point = new PointF(0,0);
				point.X = CxUtils.StringToFloat( CxUtils.Nvl(xText,"0" ) );
				point.Y = CxUtils.StringToFloat( CxUtils.Nvl(yText,"0" ) );
				m_PointList.Add (point);
			}
		
			if ( m_PointList.Count > 0 )
				m_EtlCondition.SetLinkPoints(m_PointList);
		}

		/// <summary>
		/// The stored count comes from RealLink.PointsCount, while the coordinates come from
		/// GetLinkPoints, and Read trusts the count. For example, three points write points=3 and
		/// then x0,y0 through x2,y2.
		/// </summary>
		public override void Write( XmlNode parent )
		{
			base.Write( parent );
			CxXmlUtils.AppendTextElement(parent, "points", "" + m_EtlCondition.RealLink.PointsCount);
			m_PointList = m_EtlCondition.GetLinkPoints();
			int i = 0;
			foreach (PointF point in m_PointList)
			{
				CxXmlUtils.AppendTextElement(parent, "x"+i.ToString(), "" + CxUtils.FloatToString( point.X ));
				CxXmlUtils.AppendTextElement(parent, "y"+i.ToString(), "" + CxUtils.FloatToString( point.Y ));
				i++;
			}
		}

		/// <summary>
		/// Shifts every bend point, e.g. (10,20) moved by (5,-5) becomes (15,15). Draw then keeps
		/// these points because the ports are unchanged.
		/// </summary>
		public override void MoveBy( float dX, float dY )
		{
			m_PointList = m_EtlCondition.GetLinkPoints();

			for (int i = 0; i < m_PointList.Count; i++)
			{
				PointF newPoint = new PointF( ((PointF)m_PointList[i]).X + dX, 
            ((PointF)m_PointList[i]).Y + dY );
				m_PointList[i] = newPoint;
			}

			m_EtlCondition.SetLinkPoints(m_PointList);

      Draw(m_Condition.EtlFlowDefinition.EtlView);
		}

		/// <summary>
		/// Discards any custom route on the link, then redraws so the link is inserted again with
		/// its default path.
		/// </summary>
		public virtual void ResetLinkPoint()
		{
			m_EtlCondition.ResetLinkPoints();
      Draw(m_Condition.EtlFlowDefinition.EtlView);
		}
	} // CxConditionWidget
} // namespace DalvoTra.EtlFlowDesigner
