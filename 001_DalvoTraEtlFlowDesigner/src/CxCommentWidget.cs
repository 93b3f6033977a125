/*
 * Shows a comment on the diagram as a CxEtlComment node that the widget creates, and stores the
 * comment's position as x and y XML elements. Draw takes the node out of the view's document,
 * copies the definition's text into it and centres it on the widget. If the comment has an owner
 * action, Draw anchors the node to that action's node and shifts it, then adds it back and
 * refreshes the view. MoveBy copies the moved centre to the comment's widget and redraws.
 */
using System.Xml;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Drawing;
using Northwoods.Go;


namespace DalvoTra.EtlFlowDesigner
{
	/// <summary>
	/// Summary description for CxCommentWidget.
	/// </summary>
	public class CxCommentWidget : CxAbstractWidget
	{
		protected CxComment m_Comment;
		protected CxEtlComment m_EtlComment;

		public CxCommentWidget()
		{
			// The node keeps a back-reference to this widget.
			m_EtlComment = new CxEtlComment();
			m_EtlComment.Widget = this;
		}

		public CxComment Comment
		{
			get { return m_Comment; }
			set	{ m_Comment = value; }
		}

		public CxEtlComment EtlComment
		{
			get { return m_EtlComment; }
			set	{ m_EtlComment = value; }
		}

		public override SizeF Size
		{
			// Size lives on the node: with no node it reads as zero and setting it does nothing.
			get { return (m_EtlComment != null) ? m_EtlComment.Size : new SizeF(0, 0); }
			set	{ if(m_EtlComment != null) m_EtlComment.Size = value; }
		}

		public override void Draw(CxEtlView currView)
		{
			currView.Doc.Remove(m_EtlComment);
			m_EtlComment.Text = m_Comment.CommentDefinition.CommentText;

			m_EtlComment.Anchor = null;
			m_EtlComment.Center = this.Center;

			float dX = 0;
			float dY = 0;

			float t3 = 0;
			float b3 = 0;
			float l3 = 0;
			float r3 = 0;

			// These edges are taken before anchoring, so the differences measured after anchoring
			// give the shift applied below.
			t3 = m_EtlComment.Top;
			b3 = m_EtlComment.Bottom;
			l3 = m_EtlComment.Left;
			r3 = m_EtlComment.Right;

			if( (m_Comment.CommentDefinition.Owner != null && m_EtlComment.Anchor == null) ||
				(m_Comment.CommentDefinition.Owner != null &&  
				m_EtlComment.Anchor != m_Comment.CommentDefinition.Owner.ActionWidget.EtlNode))
			{
				m_EtlComment.Anchor = m_Comment.CommentDefinition.Owner.ActionWidget.EtlNode;

				if( m_Comment.CommentDefinition.Owner != null)
				{
					// Example: the owner node is above the widget and the top edge goes from 100
					// to 80. Then dY = (100 - 80) / 2 = 10, and the new centre sits 10 units above
					// the widget centre.
					if(m_Comment.CommentDefinition.Owner.ActionWidget.EtlNode.Center.Y < Center.Y)
						dY = (t3 - m_EtlComment.Top) / 2;
					else
						dY =  (b3 - m_EtlComment.Bottom) / 2;

					if(m_Comment.CommentDefinition.Owner.ActionWidget.EtlNode.Center.X < Center.X)
						dX = (l3 - m_EtlComment.Left) / 2;
					else
						dX = (r3 - m_EtlComment.Right) / 2;

				}

				m_EtlComment.Center = new PointF(Center.X - dX, Center.Y - dY);

			}

			else if( m_Comment.CommentDefinition.Owner == null && m_EtlComment.Anchor != null)
			{
			}

			currView.Doc.Add(m_EtlComment);
			m_Comment.EtlFlowDefinition.EtlView.Refresh();
		}

		public override void Read(XmlNode parent)
		{
			base.Read(parent);
			// A missing x or y element reads as "0".
			float X = CxUtils.StringToFloat(CxUtils.Nvl(CxXmlUtils.ReadTextElement(parent, "x"), "0"));
			float Y = CxUtils.StringToFloat(CxUtils.Nvl(CxXmlUtils.ReadTextElement(parent, "y"), "0"));

			Center = new PointF(X, Y);
		}

		public override void Write(XmlNode parent)
		{
			base.Write (parent);
			// FloatToString here matches the StringToFloat that Read uses for the same elements.
			CxXmlUtils.AppendTextElement(parent, "x", "" + CxUtils.FloatToString(Center.X));
			CxXmlUtils.AppendTextElement(parent, "y", "" + CxUtils.FloatToString(Center.Y));
		}

		public override void MoveBy(float dX, float dY)
		{
			base.MoveBy(dX, dY);
			m_Comment.Widget.Center = Center;
			Draw(m_Comment.EtlFlowDefinition.EtlView);
		}
	}
}
