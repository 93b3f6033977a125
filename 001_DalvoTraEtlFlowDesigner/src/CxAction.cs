/*
 * Ties one action type to its definition and canvas widget, and gives each of them a reference
 * back to this action. The definition and widget are kept in the base element's Definition and
 * Widget slots, and the typed properties here cast them back. The action type also supplies the
 * action's editing dialog.
 */
using System;
using System.Drawing;

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxAction.
	/// </summary>
	public class CxAction : CxAbstractEtlFlowElement
	{
		protected CxActionType m_ActionType;

		public CxAction( CxActionType actionType,
			IxActionDefinition actionDefinition, IxActionWidget actionWidget )
		{
			m_ActionType = actionType;
			this.ActionDefinition = actionDefinition;
			// The back reference is set right after assignment, so the definition can reach its
			// action from then on.
			ActionDefinition.Action = this;
			this.ActionWidget = actionWidget;
			ActionWidget.Action = this;
		}

		public CxAction( CxEtl etl, CxActionType actionType, PointF center )
		{
			m_ActionType = actionType;
			// The type builds both parts from its plugin assembly; the widget is centred at the
			// given point before it learns its action.
			this.ActionDefinition = m_ActionType.CreateDefinition( etl );
			ActionDefinition.Action = this;
			this.ActionWidget = m_ActionType.CreateWidget();
			ActionWidget.Center = center;
			ActionWidget.Action = this;
		}

		public CxAction( CxEtl etl, CxActionType actionType )
			: this( etl, actionType, new PointF( 0, 0 ) )
		{
		}

		public CxActionType ActionType
		{
			get { return m_ActionType; }
		}

		public IxActionDefinition ActionDefinition
		{
			get { return ( IxActionDefinition )Definition; }
			set { Definition = value; }
		}

		public IxActionWidget ActionWidget
		{
			get { return ( IxActionWidget )Widget; }
			set { Widget = value; }
		}

		public override IxElementDialog CreateDialog()
		{
			// Each call builds a new dialog from the type and binds it to this action.
			IxActionDialog result = ActionType.CreateDialog();
			result.Action = this;
			return result;
		}

		public override String ToString()
		{
			return ActionDefinition.ToString();
		}
	}
}
