#region Using directives

using System;
using System.Xml;
using System.Drawing;
using System.Collections;

#endregion

namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// One of the three flows of an ETL (main, on error, finally): its actions, conditions and
	/// comments, and the view they are drawn on.
	/// </summary>
	public class CxEtlFlowDefinition : CxAbstractGraphDefinition, IxValidatableObject
	{
		#region Tags
		public const string ACTIONS_TAG = "actions";
		public const string ACTION_TAG = "action";
		public const string CONDITIONS_TAG = "conditions";
		public const string CONDITION_TAG = "condition";
		public const string COMMENTS_TAG = "comments";
		public const string COMMENT_TAG = "comment";

		protected const string CLIPBOARD_TAG = "clipboard";
		#endregion

		// members
		protected NxEtlFlowType m_EtlFlowType;
		protected CxEtl m_Etl;
		protected CxEtlView m_EtlView;
		protected int m_TabPageIndex = 0;
		protected CxDrawing m_Drawing = new CxDrawing();

		/// <summary>
		/// Shared by all flows, so elements copied in one flow can be pasted into another one or
		/// into the next opened ETL. The copied actions are kept for the connections they carry.
		/// </summary>
		protected static XmlDocument m_Clipboard = null;
		protected static IList m_ClipboardActions = new ArrayList();

		// construction
		public CxEtlFlowDefinition(NxEtlFlowType etlFlowType, CxEtl etl): base()
		{
			m_EtlFlowType = etlFlowType;
			m_Etl = etl;
		}

		// properties
		public NxEtlFlowType EtlFlowType
		{
			get { return m_EtlFlowType; }
		}

		public CxEtlView EtlView
		{
			get { return m_EtlView; }
			set { m_EtlView = value; }
		}

		public int TabPageIndex
		{
			get { return m_TabPageIndex; }
			set { m_TabPageIndex = value; }
		}

		public CxDrawing Drawing
		{
			get { return m_Drawing; }
			set { m_Drawing = value; }
		}

		// override base
		public override void AddAction(CxAction action)
		{
			m_Etl.CheckActionCount();
			action.EtlFlowDefinition = this;
			base.AddAction(action);
		}

		public override void AddCondition(CxCondition condition)
		{
			condition.EtlFlowDefinition = this;
			base.AddCondition(condition);
		}

		public override void AddComment(CxComment comment)
		{
			comment.EtlFlowDefinition = this;
			base.AddComment(comment);
		}

		/// <summary>
		/// Returns false, adding nothing, when the owner already has a condition on this
		/// predecessor.
		/// </summary>
		public bool AddOneCondition(CxAction owner, CxAction predecessor, NxConditionType conditionType)
		{
			if (FindConditionByActions(owner, predecessor) != null)
				return false;

			AddCondition(new CxCondition(new CxConditionDefinition(owner, predecessor, conditionType), new CxConditionWidget()));
			return true;
		}

		#region Drawing
		/// <summary>
		/// The document is cleared first, so removed elements disappear and the objects of a flow
		/// read anew (undo, open) replace the old ones. Conditions are drawn after the actions whose
		/// ports they join, comments after the actions they are anchored to.
		/// </summary>
		public void Draw(CxEtlView view)
		{
			view.Doc.Clear();

			foreach (CxAction action in ActionList)
				action.ActionWidget.Draw(view);
			foreach (CxCondition condition in ConditionList)
				condition.ConditionWidget.Draw(view);
			foreach (CxComment comment in CommentList)
				comment.CommentWidget.Draw(view);
		}
		#endregion

		#region Edit
		public override bool Edit()
		{
			using (CxAbstractRunnableDialog dialog = new CxAbstractRunnableDialog())
			{
				dialog.Definition = this;
				return dialog.Edit();
			}
		}

		public override string GetViewTitle()
		{
			switch (m_EtlFlowType)
			{
				case NxEtlFlowType.OnErrorFlow:
					return "OnError Flow";
				case NxEtlFlowType.FinallyFlow:
					return "Finally Flow";
				default:
					return "Main Flow";
			}
		}
		#endregion

		#region Read/Write
		/// <summary>
		/// A null parent (flow tag missing from the file) leaves the flow empty.
		/// </summary>
		public override void Read(XmlNode parent)
		{
			if (parent == null)
				return;

			base.Read(parent);
			ReadElements(parent);
		}

		public override void Write(XmlNode parent)
		{
			base.Write(parent);
			WriteElements(parent, ActionList, ConditionList, CommentList);
		}

		/// <summary>
		/// Actions are read first, so conditions and comments can find their actions by name.
		/// Returns the elements read, in that order.
		/// </summary>
		protected IList ReadElements(XmlNode parent)
		{
			ArrayList result = new ArrayList();

			foreach (XmlNode actionNode in parent.SelectNodes(ACTIONS_TAG + "/" + ACTION_TAG))
			{
				CxAction action = CxActionConfig.ActionConfig.CreateActionByTypeName(m_Etl, CxXmlUtils.ReadTextElement(actionNode, CxAbstractActionDefinition.TYPE_NAME_TAG));
				action.ActionDefinition.Read(actionNode);
				AddAction(action);
				result.Add(action);
			}

			foreach (XmlNode conditionNode in parent.SelectNodes(CONDITIONS_TAG + "/" + CONDITION_TAG))
			{
				CxCondition condition = new CxCondition(this);
				condition.ConditionDefinition.Read(conditionNode);
				AddCondition(condition);
				result.Add(condition);
			}

			foreach (XmlNode commentNode in parent.SelectNodes(COMMENTS_TAG + "/" + COMMENT_TAG))
			{
				CxComment comment = new CxComment(this);
				comment.CommentDefinition.Read(commentNode);
				AddComment(comment);
				result.Add(comment);
			}

			return result;
		}

		/// <summary>
		/// Also used for the elements of a selection, so the conditions and comments given must
		/// refer only to the actions given.
		/// </summary>
		public static void WriteElements(XmlNode parent, IList actions, IList conditions, IList comments)
		{
			XmlElement actionsElement = CxXmlUtils.CreateElement(parent, ACTIONS_TAG);
			foreach (CxAction action in actions)
				action.ActionDefinition.Write(CxXmlUtils.CreateElement(actionsElement, ACTION_TAG));

			XmlElement conditionsElement = CxXmlUtils.CreateElement(parent, CONDITIONS_TAG);
			foreach (CxCondition condition in conditions)
				condition.ConditionDefinition.Write(CxXmlUtils.CreateElement(conditionsElement, CONDITION_TAG));

			XmlElement commentsElement = CxXmlUtils.CreateElement(parent, COMMENTS_TAG);
			foreach (CxComment comment in comments)
				comment.CommentDefinition.Write(CxXmlUtils.CreateElement(commentsElement, COMMENT_TAG));
		}
		#endregion

		#region Align/Distribute/Layout
		public bool Align(NxAlignType align)
		{
			return CxAlignDistribute.Align(align, GetSelectedWidgets());
		}

		public bool Distribute(NxDistributeType distribute)
		{
			return CxAlignDistribute.Distribute(distribute, GetSelectedWidgets());
		}

		/// <summary>
		/// Selected actions and free comments, in selection order, so the first selected one is
		/// the master. Attached comments follow their actions.
		/// </summary>
		protected IList GetSelectedWidgets()
		{
			ArrayList result = new ArrayList();
			foreach (CxAbstractEtlFlowElement element in new CxSelectionDefinition(EtlView).ElementList)
			{
				if (element is CxAction || (element is CxComment && ((CxComment)element).CommentDefinition.Owner == null))
					result.Add(element.Widget);
			}
			return result;
		}

		/// <summary>
		/// Lays out the whole flow; in Gantt chart mode by time.
		/// </summary>
		public bool Layout(NxLayoutDirection direction)
		{
			ArrayList nodes = new ArrayList();
			foreach (CxAction action in ActionList)
				nodes.Add(action.ActionWidget);

			ArrayList connections = new ArrayList();
			foreach (CxCondition condition in ConditionList)
				connections.Add(condition.ConditionWidget);

			return CxGraph.Layout(nodes, connections, direction, EtlView.PaintMode == NxPaintMode.GanttChart ? NxLayoutAlgorithm.GanttChartArrange : NxLayoutAlgorithm.FlowArrange);
		}
		#endregion

		#region Cut/Copy/Paste/Delete/Duplicate
		public void Copy()
		{
			CxSelectionDefinition selection = new CxSelectionDefinition(EtlView);

			m_Clipboard = CxXmlUtils.CreateDocument(CLIPBOARD_TAG);
			selection.Write(m_Clipboard.DocumentElement, false);
			m_ClipboardActions = selection.ActionList;
		}

		public bool Cut()
		{
			Copy();
			return Delete();
		}

		/// <summary>
		/// Connections the copied actions use and this ETL lacks are added first, so the pasted
		/// actions find them by name.
		/// </summary>
		public bool Paste()
		{
			if (m_Clipboard == null)
				return false;

			foreach (CxAction action in m_ClipboardActions)
				m_Etl.ConnectionManager.HandleReferencedConnections(action.ActionDefinition);

			return PasteXml(m_Clipboard, 0, 0);
		}

		public void Duplicate(float dX, float dY)
		{
			XmlDocument doc = CxXmlUtils.CreateDocument(CLIPBOARD_TAG);
			new CxSelectionDefinition(EtlView).Write(doc.DocumentElement, false);

			PasteXml(doc, dX, dY);
		}

		/// <summary>
		/// Adds the elements written in doc, shifted by dX, dY. The actions get names unique in the
		/// ETL and the comments new names; conditions and comments are pointed at the renamed
		/// actions. doc itself is left as it is.
		/// </summary>
		protected bool PasteXml(XmlDocument doc, float dX, float dY)
		{
			XmlNode root = doc.DocumentElement.CloneNode(true);

			IList names = m_Etl.GetActionNames();
			Hashtable newNames = new Hashtable();
			foreach (XmlNode nameNode in root.SelectNodes(ACTIONS_TAG + "/" + ACTION_TAG + "/Name"))
			{
				string name = CxUtils.GetUniqueName(names, nameNode.InnerText);
				names.Add(name);
				newNames[nameNode.InnerText] = name;
				nameNode.InnerText = name;
			}
			foreach (XmlNode nameNode in root.SelectNodes(CONDITIONS_TAG + "/" + CONDITION_TAG + "/OwnerName | " +
				CONDITIONS_TAG + "/" + CONDITION_TAG + "/PredecessorName | " + COMMENTS_TAG + "/" + COMMENT_TAG + "/OwnerName"))
				nameNode.InnerText = (string)newNames[nameNode.InnerText];
			foreach (XmlNode nameNode in root.SelectNodes(COMMENTS_TAG + "/" + COMMENT_TAG + "/Name"))
				nameNode.InnerText = m_Etl.GetUniqueCommentName();

			IList elements = ReadElements(root);

			foreach (CxAbstractEtlFlowElement element in elements)
			{
				if (element is CxCondition)
				{
					CxEtlCondition etlCondition = ((CxCondition)element).ConditionWidget.EtlCondition;
					IList points = etlCondition.GetLinkPoints();
					for (int i = 0; i < points.Count; i++)
						points[i] = new PointF(((PointF)points[i]).X + dX, ((PointF)points[i]).Y + dY);
					if (points.Count > 0)
						etlCondition.SetLinkPoints(points);
				}
				else
					element.Widget.Center = new PointF(element.Widget.Center.X + dX, element.Widget.Center.Y + dY);
			}

			return elements.Count > 0;
		}

		/// <summary>
		/// Removing an action also removes its conditions and attached comments.
		/// </summary>
		public bool Delete()
		{
			CxSelectionDefinition selection = new CxSelectionDefinition(EtlView);

			foreach (CxAction action in selection.ActionList)
				RemoveAction(action);
			foreach (CxCondition condition in selection.ConditionList)
				RemoveCondition(condition);
			foreach (CxComment comment in selection.CommentList)
				RemoveComment(comment);

			return selection.ElementList.Count > 0;
		}
		#endregion

		#region Ignore
		/// <summary>
		/// Sets the flag on the selected actions; returns whether any of them changed.
		/// </summary>
		public bool SetIgnoreFlag(bool ignoreFlag)
		{
			string ignore = ignoreFlag ? "true" : "false";
			bool result = false;
			foreach (CxAction action in new CxSelectionDefinition(EtlView).ActionList)
			{
				if (action.ActionDefinition.Ignore != ignore)
				{
					action.ActionDefinition.Ignore = ignore;
					result = true;
				}
			}
			return result;
		}
		#endregion

		#region Finders
		public CxAction FindActionByName(string name)
		{
			foreach (CxAction action in ActionList)
				if (action.ActionDefinition.Name == name)
					return action;
			return null;
		}

		public CxComment FindComment(string name)
		{
			foreach (CxComment comment in CommentList)
				if (comment.CommentDefinition.Name == name)
					return comment;
			return null;
		}

		/// <summary>
		/// The actions (not their definitions) using the connection, so a caller can edit them.
		/// </summary>
		public IList FindConnectionReferences(CxAbstractConnectionDefinition connection)
		{
			ArrayList result = new ArrayList();
			foreach (CxAction action in ActionList)
				if (action.ActionDefinition is IxConnectionUser && ((IxConnectionUser)action.ActionDefinition).UsesConnection(connection))
					result.Add(action);
			return result;
		}
		#endregion

		#region Files
		/// <summary>
		/// The CxAbstractTransferFile2 items of all actions.
		/// </summary>
		public IList GetFilesList()
		{
			ArrayList result = new ArrayList();
			foreach (CxAction action in ActionList)
				result.AddRange(action.ActionDefinition.GetFileList());
			return result;
		}
		#endregion

		#region Actual Time
		public void ClearActionActualTime()
		{
			foreach (CxAction action in ActionList)
				action.ActionDefinition.ActualDuration = "0";
		}

		/// <summary>
		/// Actions without a measured time ("0" or empty) keep their estimate.
		/// </summary>
		public void MakeActualTimeAsEstimated()
		{
			foreach (CxAction action in ActionList)
				if (CxUtils.NotEmpty(action.ActionDefinition.ActualDuration) && action.ActionDefinition.ActualDuration != "0")
					action.ActionDefinition.EstimatedDuration = action.ActionDefinition.ActualDuration;
		}
		#endregion
	}
}
