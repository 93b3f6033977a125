/*
 * Shows an action as an ellipse-kind ETL node in a Northwoods Go document and refreshes its image,
 * label and tooltip from the action's definition. Moving it also keeps its conditions' link points
 * and its comments in step.
 */
namespace DalvoTra.EtlFlowDesigner {
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

	public class CxIconActionWidget : CxAbstractActionWidget
	{
		protected const int OUTLINE_WIDTH = 1;

		/// <summary>
		/// Switches off automatic rescaling, live resizing and the shadow on the Go object behind
		/// the node.
		/// </summary>
		public CxIconActionWidget()
		{
			EtlNode					= new CxEtlNode( NxEtlNodeKind.Ellipse );
			EtlNode.Widget			= this;
			((Northwoods.Go.GoObject)this.EtlNode).AutoRescales			= false;
			((Northwoods.Go.GoObject)this.EtlNode).ResizesRealtime		= false;
			((Northwoods.Go.GoObject)this.EtlNode).Shadowed				= false;
		}

		public override void Draw( CxEtlView currView )
		{
			// The node is taken out of the document before it is changed and inserted again at the
			// end.
			currView.Doc.Remove( this.EtlNode );
			((Northwoods.Go.GoObject)this.EtlNode).Center = this.Center;
			
			bool allowed	= Action.ActionDefinition.Ignore.ToLower() == "true";
			// Each definition image takes two slots, the even one for normal and the odd one when
			// Ignore is "true", which also greys the label. E.g. shift 10 and image 3 with Ignore
			// "true" give index 17.
			int imgIndex	= Action.ActionType.ViewIconShift + 2 * Action.ActionDefinition.GetImageIndex() + ( allowed ? 1 : 0 );
			
			EtlNode.Label.TextColor = allowed ? Color.Gray : Color.Black;
			EtlNode.Image.Index		= imgIndex;
			this.EtlNode.ShowSchedulerIcon = false;
			this.EtlNode.ShowSchedulerIcon = Action.ActionDefinition.IsTimeConstrained();
			EtlNode.Text			= Action.ActionDefinition.Name;
			EtlNode.ToolTipText		= Action.ActionDefinition.GetToolTip();

			currView.Doc.InsertNode( this.EtlNode );
		}//CxIconActionWidget::Draw()

		/// <summary>
		/// After the base move, the link points of this action's conditions are reset before the
		/// redraw, and the attached comments move by the same offsets.
		/// </summary>
		public override void MoveBy( float dX, float dY )
		{
			base.MoveBy(dX, dY);

			IList conds = m_Action.EtlFlowDefinition.FindConditionByAction( m_Action );
			foreach ( CxCondition cond in conds )
				cond.ConditionWidget.ResetLinkPoint();
			
			Draw( m_Action.EtlFlowDefinition.EtlView );

			IList comments = this.Action.EtlFlowDefinition.FindCommentByAction( this.Action );
			CxSelectionDefinition sel = new CxSelectionDefinition( this.Action.EtlFlowDefinition.EtlView );
			foreach ( CxComment comm in comments )
			{
				comm.CommentWidget.MoveBy(dX, dY);
			}
		}//CxIconActionWidget::MoveBy()
	}
}
