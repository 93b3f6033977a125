/*
 * Graph of a flow, kept in one element list that holds actions, conditions and comments. Each
 * typed list property filters that list into a new ArrayList on every read, so changing a returned
 * list leaves the graph as it is. Comments whose owner name is empty count as free; the rest
 * belong to an action. Removing an action also removes its conditions and comments, and Validate
 * adds a cycle check over the action and condition widgets.
 */
#region Using directives

using System;
using System.Collections;


#endregion

namespace DalvoTra.EtlFlowDesigner
{
	// 
	public abstract class CxAbstractGraphDefinition : CxAbstractRunnableDefinition
	{
		// members
		protected ArrayList m_ElementList = new ArrayList();

		// construction
		public CxAbstractGraphDefinition(): base()
		{
		}

		// propertires
		public IList ElementList
		{
			// The live list; changes made through it bypass the duplicate check in AddElement.
			get { return m_ElementList; } 
		}
		
		public IList ActionList
		{
			get 
			{ 
				ArrayList Result = new ArrayList();
				// fill actions
				foreach (CxAbstractEtlFlowElement el in m_ElementList)
					if (el is CxAction)
						Result.Add(el);
				return Result;
			} 
		}

		public IList ActionPlusCommentList
		{
			get 
			{ 
				ArrayList Result = new ArrayList();
				// fill actions
				foreach (CxAbstractEtlFlowElement el in m_ElementList)
					if (el is CxAction || el is CxComment)
						Result.Add(el);
				return Result;
			} 
		}

		public IList ActionPlusFreeCommentList
		{
			get 
			{ 
				// Keeps list order, taking every action and only those comments whose owner name
				// is empty.
				ArrayList Result = new ArrayList();
				// fill actions
				foreach (CxAbstractEtlFlowElement el in m_ElementList)
					if ((el is CxAction) || 
                        (el is CxComment && ((CxComment) el).CommentDefinition.OwnerName == "")) 
						Result.Add(el);
				return Result;
			} 
		}

		public IList ConditionList
		{
			get 
			{ 
				ArrayList Result = new ArrayList();
				// fill conditions
				foreach (CxAbstractEtlFlowElement el in m_ElementList)
					if (el is CxCondition) 
						Result.Add(el);
				return Result;
			} 
		}

		public IList CommentList
		{
			get 
			{ 
				ArrayList Result = new ArrayList();
				foreach (CxAbstractEtlFlowElement el in m_ElementList)
					if (el is CxComment) 
						Result.Add(el);
				return Result;
			} 
		}

		public IList FreeCommentList
		{
			get 
			{ 
				ArrayList Result = new ArrayList();
				foreach (CxAbstractEtlFlowElement el in m_ElementList)
					if (el is CxComment && ((CxComment) el).CommentDefinition.OwnerName == "") 
						Result.Add(el);
				return Result;
			} 
		}

		public IList ActionCommentList
		{
			get 
			{ 
				ArrayList Result = new ArrayList();
				foreach (CxAbstractEtlFlowElement el in m_ElementList)
					if (el is CxComment && ((CxComment) el).CommentDefinition.OwnerName != "") 
						Result.Add(el);
				return Result;
			} 
		}

		// common methods
		public void AddElement(CxAbstractEtlFlowElement element)
		{
			// IsInGraph uses IndexOf, so an element equal to one already listed is not added a
			// second time.
			if (!IsInGraph(element))
				m_ElementList.Add(element);
		}
		
		public void RemoveElement(CxAbstractEtlFlowElement element)
		{
			m_ElementList.Remove(element);
		}

		// virtual methods
		public virtual void AddAction(CxAction action)
		{
			AddElement(action);
		}
        
		/// <summary>
		/// Conditions where the action is owner or predecessor are removed first, then the comments
		/// it owns, then the action itself.
		/// </summary>
		public virtual void RemoveAction(CxAction action)
		{
			// remove all conditions first
			CxUtils.RemoveAll(m_ElementList, FindConditionByAction(action));
			// remove all comments
			CxUtils.RemoveAll(m_ElementList, FindCommentByAction(action));
			// remove action
			m_ElementList.Remove(action);
		}
        
		public virtual void AddCondition(CxCondition condition)
		{
			AddElement(condition);
		}

		public virtual void AddComment(CxComment comment)
		{
			AddElement(comment);
		}

		public virtual void RemoveComment(CxComment comment)
		{
			m_ElementList.Remove(comment);
		}
        
		public virtual void RemoveCondition(CxCondition condition)
		{
			RemoveElement(condition);
		}

		/// <summary>
		/// Returns the first condition in list order whose owner and predecessor both match, or
		/// null when none does.
		/// </summary>
		public virtual CxCondition FindConditionByActions(CxAction owner, CxAction predecessor)
		{
			CxCondition Result = null;
			foreach (CxCondition cond in ConditionList)
				if (cond.ConditionDefinition.Owner == owner && cond.ConditionDefinition.Predecessor == predecessor)
				{
					Result = cond;
					break;
				}
			return Result;
		}
        
		public virtual IList FindConditionByAction(CxAction action)
		{
			ArrayList Result = new ArrayList();
			foreach (CxCondition cond in ConditionList)
				if (cond.ConditionDefinition.Owner == action || cond.ConditionDefinition.Predecessor == action)
					Result.Add(cond);
			return Result;
		}

		public virtual IList FindCommentByAction(CxAction action)
		{
			ArrayList Result = new ArrayList();
			// Comments are matched by owner reference, not by owner name.
			foreach (CxComment comment in CommentList)
				if (comment.CommentDefinition.Owner == action)
					Result.Add(comment);
			return Result;
		}

		public override void Clear()
		{
			m_ElementList.Clear();
		}
        
		public virtual bool IsInGraph(CxAbstractEtlFlowElement element)
		{
			return m_ElementList.IndexOf(element) >= 0;
		}

		/// <summary>
		/// Holds the action definitions, not the actions, for those whose definition implements
		/// IxValidatableObject.
		/// </summary>
		public IList ValidatableActionList
		{
			get 
			{ 
				ArrayList Result = new ArrayList();
				// collect validatable actions
				foreach (CxAction action in this.ActionList)
					if (action.ActionDefinition is IxValidatableObject)
						Result.Add(action.ActionDefinition);
				return Result;
			} 
		}

		// override base
		public override void Validate()
		{
			// The base checks run first, and if one throws the cycle check is skipped.
			base.Validate();

			CheckForCycles();
		}

		/// <summary>
		/// Collects the widgets of all actions and conditions and passes both lists to
		/// CxGraph.CheckCyclesInGraph.
		/// </summary>
		protected void CheckForCycles()
		{
			// it seems that inside .NET just pointers to widgets will be compared for inclusion, 
			//	but if someone compares widgets based on their values, we will get some problems!
			IList actionWidgets = new ArrayList();
			IList conditionWidgets = new ArrayList();

			foreach (CxAction action in this.ActionList)
				actionWidgets.Add(action.ActionWidget);

			foreach (CxCondition condition in this.ConditionList)
				conditionWidgets.Add(condition.ConditionWidget);

			CxGraph.CheckCyclesInGraph(actionWidgets, conditionWidgets);
		}
	}
}
