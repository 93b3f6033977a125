/*
 * Base for diagram widgets that show an action. The widget's size is read from and written to its
 * Go node. Its center is saved as x and y text elements after whatever the base writes. Its linked
 * objects are built from the comments attached to the action, and moving it shifts the center and
 * then redraws the action's widget on the flow's view.
 */
#region Using directives

using System;
using System.Xml;
using System.Drawing;
using System.Collections;
using Northwoods.Go;

#endregion

namespace DalvoTra.EtlFlowDesigner
{
	// 
	public abstract class CxAbstractActionWidget : CxAbstractWidget, IxActionWidget
	{
		// members
		protected CxAction m_Action = null;
		protected CxEtlNode m_EtlNode = null;
		protected CxEtlView m_EtlView;

		// construction
		public CxAbstractActionWidget(): base()
		{
		}

		// properties
		public CxAction Action
		{
			get { return m_Action; }
			set { m_Action = value; }
		}

		public CxEtlNode EtlNode
		{
			get { return m_EtlNode; }
			set { m_EtlNode = value; }
		}

		// override base
		public override SizeF Size
		{
			// Reads and writes the node's size directly, so EtlNode must be assigned before Size
			// is used.
			get { return m_EtlNode.Size; }
			set { m_EtlNode.Size = value; }
		}

		// interface implementation
		public virtual CxEtlView CurrentView
		{
			get { return m_EtlView;}
			set { m_EtlView = value;}
		}

		// override base
		public override void Read(XmlNode parent)
		{
			base.Read(parent);

			// "0" is passed as the fallback text for a missing x element, so an absent coordinate
			// puts the widget at 0 on that axis.
			float x = CxUtils.StringToFloat(CxUtils.Nvl(CxXmlUtils.ReadTextElement(parent, "x"), "0"));
			float y = CxUtils.StringToFloat(CxUtils.Nvl(CxXmlUtils.ReadTextElement(parent, "y"), "0"));
			Center = new PointF(x, y);
		}

		// override base
		public override void Write(XmlNode parent)
		{
			base.Write(parent);

			CxXmlUtils.AppendTextElement(parent, "x", "" + CxUtils.FloatToString(Center.X));
			CxXmlUtils.AppendTextElement(parent, "y", "" + CxUtils.FloatToString(Center.Y));
		}

		// interface implementation
		public virtual PointF GetConnectionPoint(Point startPoint)
		{
			// piggyback function to enable diagonal condition lines
			return Center;
		}

		// override base
		public override IList LinkedObjects
		{
			get 
			{ 
				// A new list of comment widgets is built on every read, so adding to the returned
				// list attaches nothing to the action.
				IList comments = Action.EtlFlowDefinition.FindCommentByAction(Action);

				ArrayList widgets = new ArrayList();
				foreach (CxComment comment in comments)
					widgets.Add(comment.CommentWidget);
				return widgets;
			}

			set { } // eliminated in property grid
		}

		// override base
		public override void MoveBy(float dX, float dY)
		{
			// The base move only changes Center; the redraw that follows repaints the condition
			// lines attached to the action.
			base.MoveBy(dX, dY);

			// repaint condition lines
			m_Action.Widget.Draw(m_Action.EtlFlowDefinition.EtlView);
		}

		// override base
		public override SizeF LabelSize
		{
			get { return (EtlNode != null) ? EtlNode.Label.Size : new SizeF(0, 0); }
		}

		// override base
		public override PointF CenterObj
		{
			// Lifts the point by half the label height: a center of (100, 80) with a 20-high label
			// gives (100, 70).
			get { return new PointF(Center.X, Center.Y - LabelSize.Height / 2); }
		}
	}
}
