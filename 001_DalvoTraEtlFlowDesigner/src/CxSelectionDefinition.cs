#region Using directives

using System;
using System.Xml;
using System.Collections;
using Northwoods.Go;

#endregion

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// The flow elements selected on a view when it was created. The elements stay valid while the
	/// view redraws, so the selection can be put back afterwards with SetToEtlView.
	/// </summary>
	public class CxSelectionDefinition
	{
		// members
		protected CxEtlView m_EtlView;
		protected ArrayList m_ElementList = new ArrayList();
		protected ArrayList m_ActionList = new ArrayList();
		protected ArrayList m_ConditionList = new ArrayList();
		protected ArrayList m_CommentList = new ArrayList();

		// construction
		/// <summary>
		/// A null view (a flow not yet shown) gives an empty selection.
		/// </summary>
		public CxSelectionDefinition(CxEtlView view)
		{
			m_EtlView = view;
			if (view == null)
				return;

			foreach (GoObject obj in view.Selection)
			{
				if (obj is CxEtlNode)
					Add(m_ActionList, ((CxEtlNode)obj).Widget.Action);
				else if (obj is CxEtlCondition)
					Add(m_ConditionList, ((CxEtlCondition)obj).Widget.Condition);
				else if (obj is CxEtlComment)
					Add(m_CommentList, ((CxEtlComment)obj).Widget.Comment);
			}
		}

		protected void Add(IList list, CxAbstractEtlFlowElement element)
		{
			list.Add(element);
			m_ElementList.Add(element);
		}

		// properties
		/// <summary>
		/// All selected elements in selection order.
		/// </summary>
		public IList ElementList
		{
			get { return m_ElementList; }
		}

		public IList ActionList
		{
			get { return m_ActionList; }
		}

		public IList ConditionList
		{
			get { return m_ConditionList; }
		}

		public IList CommentList
		{
			get { return m_CommentList; }
		}

		// methods
		/// <summary>
		/// Selects the objects that now draw the elements.
		/// </summary>
		public void SetToEtlView()
		{
			m_EtlView.Selection.Clear();
			m_EtlView.AddFromSelection(this);
			foreach (CxComment comment in CommentList)
				m_EtlView.Selection.Add(comment.CommentWidget.EtlComment);
		}

		/// <summary>
		/// With namesOnly the elements are written by name (conditions by their two action names).
		/// Otherwise the elements are written whole, for copying: the selected actions with their
		/// comments, the selected conditions between them and the selected free comments.
		/// </summary>
		public void Write(XmlElement parent, bool namesOnly)
		{
			if (namesOnly)
			{
				foreach (CxAction action in ActionList)
					CxXmlUtils.AppendTextElement(parent, CxEtlFlowDefinition.ACTION_TAG, action.ActionDefinition.Name);
				foreach (CxCondition condition in ConditionList)
				{
					XmlElement conditionElement = CxXmlUtils.CreateElement(parent, CxEtlFlowDefinition.CONDITION_TAG);
					CxXmlUtils.AppendTextElement(conditionElement, "OwnerName", condition.ConditionDefinition.OwnerName);
					CxXmlUtils.AppendTextElement(conditionElement, "PredecessorName", condition.ConditionDefinition.PredecessorName);
				}
				foreach (CxComment comment in CommentList)
					CxXmlUtils.AppendTextElement(parent, CxEtlFlowDefinition.COMMENT_TAG, comment.CommentDefinition.Name);
			}
			else
			{
				ArrayList conditions = new ArrayList();
				foreach (CxCondition condition in ConditionList)
					if (ActionList.Contains(condition.ConditionDefinition.Owner) && ActionList.Contains(condition.ConditionDefinition.Predecessor))
						conditions.Add(condition);

				ArrayList comments = new ArrayList();
				foreach (CxComment comment in CommentList)
					if (comment.CommentDefinition.Owner == null)
						comments.Add(comment);
				foreach (CxAction action in ActionList)
					comments.AddRange(action.EtlFlowDefinition.FindCommentByAction(action));

				CxEtlFlowDefinition.WriteElements(parent, ActionList, conditions, comments);
			}
		}
	}
}
