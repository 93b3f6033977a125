/*
 * Defines two GoDiagram items for the ETL designer. One is a balloon that shows an ETL comment and
 * keeps its paired comment widget centered on itself. The other is a Bezier arrow link for ETL
 * conditions that can only be dragged horizontally and ignores resize gestures. The link's route
 * can be captured with GetLinkPoints, reapplied with SetLinkPoints, or handed back to automatic
 * routing.
 */
using System.Drawing;
using System.Collections;
using Northwoods.Go;

namespace DalvoTra.EtlFlowDesigner {
  #region Etl Comment
  /// <summary>
  /// Summary description for CxEtlComment.
  /// </summary>
  public class CxEtlComment : GoBalloon {
    protected CxCommentWidget m_CommentWidget;

    #region Constructor
    public CxEtlComment() {
      Shadowed = false;
      Editable = false;
      Label.Editable = false;
      Label.FontSize = 8;
    }
    #endregion

    #region Comment Widget
    public CxCommentWidget Widget {
      get { return m_CommentWidget; }
      set { m_CommentWidget = value; }
    }
    #endregion

    #region Move
    /// <summary>
    /// Location is mapped to the balloon's center, so positions read and written through it refer
    /// to the middle of the balloon, not its top-left corner.
    /// </summary>
    public override PointF Location {
      get { return base.Center; }
      set { base.Center = value; }
    }

    /// <summary>
    /// After the base move, the comment widget is centered on the new location, so Widget must be
    /// assigned before the balloon is dragged.
    /// </summary>
    public override void DoMove(GoView view, PointF origLoc, PointF newLoc) {
      base.DoMove(view, origLoc, newLoc);

      // Move related items
      m_CommentWidget.Center = newLoc;
    }
    #endregion
  }
  #endregion

  #region Etl Condition
  /// <summary>
  /// Summary description for CxEtlCondition.
  /// </summary>
  public class CxEtlCondition : GoLabeledLink {
    protected CxConditionWidget m_ConditionWidget;

    #region Constructor
    public CxEtlCondition() {
      Orthogonal = true;
      Style = GoStrokeStyle.Bezier;
      ToArrow = true;
      RealLink.Curviness = 5;
      Relinkable = false;
    }
    #endregion

    #region Condition Widget
    public CxConditionWidget Widget {
      get { return m_ConditionWidget; }
      set { m_ConditionWidget = value; }
    }
    #endregion

    #region Resize
    public override void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max) {
      base.DoResize(view, origRect, newPoint, whichHandle, evttype, min, max);

      view.Refresh();
      AdjustingStyle = GoLinkAdjustingStyle.Scale;
    }
    #endregion

    #region Move
    public override void DoMove(GoView view, PointF origLoc, PointF newLoc) {
      base.DoMove(view, origLoc, newLoc);

      view.Refresh();
    }

    /// <summary>
    /// Clamps X to the range 50..500 and pins Y to its original value. For example, origLoc (100,
    /// 40) and newLoc (20, 80) give (50, 40).
    /// </summary>
    public override PointF ComputeMove(PointF origLoc, PointF newLoc) {
      if (newLoc.X < 50)
        newLoc.X = 50;
      else if (newLoc.X > 500)
        newLoc.X = 500;

      newLoc.Y = origLoc.Y;

      return newLoc;
    }
    #endregion
    /// <summary>
    /// Returns the original rectangle, so resize gestures never change the link's bounds.
    /// </summary>
    public override RectangleF ComputeResize(RectangleF origRect, PointF newPoint, int handle, SizeF min, SizeF max, bool reshape) {
        return origRect;
    }
    #region Routing
    public IList GetLinkPoints() {
      IList Result = new ArrayList();

      for (int i = 0; i < RealLink.PointsCount; i++) {
        PointF point = RealLink.GetPoint(i);
        Result.Add(new PointF(point.X, point.Y));
      }

      return Result;
    }

    /// <summary>
    /// Each element must be a PointF. Scale keeps the stored route's shape when the end nodes move,
    /// whereas ResetLinkPoints sets Calculate so the library routes the link again.
    /// </summary>
    public void SetLinkPoints(IList points) {
      RealLink.ClearPoints();

      for (int i = 0; i < points.Count; i++) {
        RealLink.AddPoint((PointF)points[i]);
        RealLink.SetPoint(i, (PointF)points[i]);
      }

      AdjustingStyle = GoLinkAdjustingStyle.Scale;
    }

    public void ResetLinkPoints() {
      RealLink.ClearPoints();

      AdjustingStyle = GoLinkAdjustingStyle.Calculate;
    }
    #endregion
  }
  #endregion
}
