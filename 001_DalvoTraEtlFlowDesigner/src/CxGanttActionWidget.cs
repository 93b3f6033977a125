/*
 * Draws an action as an ellipse node in a flow view and makes its conditions and comments follow
 * it when it moves. Draw removes the node and inserts it again after updating it, so repeated
 * calls leave a single copy in the view.
 */
namespace DalvoTra.EtlFlowDesigner {
  using System;
  using System.Drawing;
  using System.Collections;
  using System.Windows.Forms;
  using System.Data.OleDb;

  public class CxGanttActionWidget : CxAbstractActionWidget {
    
    public CxGanttActionWidget() {
      EtlNode = new CxEtlNode(NxEtlNodeKind.Ellipse);
      EtlNode.Widget = this;
      EtlNode.AutoRescales = false;
			EtlNode.ResizesRealtime = false;
			EtlNode.Shadowed = false;
    }
    public override void Draw(CxEtlView currView) {
      currView.Doc.Remove(EtlNode);
      EtlNode.Center = Center;
      bool Ignore = Action.ActionDefinition.Ignore.ToLower() == "true";
      // Each action image has a pair of icons, the second for ignored actions; for example, shift
      // 10 with image index 3 and Ignore "true" gives 17.
      int imageIndex = Action.ActionType.ViewIconShift + 2 * Action.ActionDefinition.GetImageIndex() + (Ignore ? 1 : 0);
      EtlNode.Label.TextColor = Action.ActionDefinition.Ignore.ToLower() == "true" ? Color.Gray : Color.Black;
      EtlNode.Image.Index = imageIndex;
      EtlNode.Text = Action.ActionDefinition.Name;
			EtlNode.ToolTipText = Action.ActionDefinition.GetToolTip();
			currView.Doc.InsertNode(EtlNode);
		}

		public override void MoveBy(float dX, float dY) {
			base.MoveBy(dX, dY);

			// Link points of the attached conditions are reset before redrawing so their lines
			// follow the new position, and the action's comments then move by the same offset.
			IList Conditions = m_Action.EtlFlowDefinition.FindConditionByAction(m_Action);
			foreach(CxCondition Condition in Conditions) {
  		  Condition.ConditionWidget.ResetLinkPoint();
			}
    		    
			Draw(m_Action.EtlFlowDefinition.EtlView);

			IList Comments = Action.EtlFlowDefinition.FindCommentByAction(Action);

			CxSelectionDefinition CommentSelections = new CxSelectionDefinition(Action.EtlFlowDefinition.EtlView);
      foreach(CxComment Comment in Comments) {
        Comment.CommentWidget.MoveBy(dX, dY);
      }
		}
  }
}
