/*
 * Diagram element that pairs a comment's stored definition with the widget that draws it, links
 * each back to this element, and places the widget at the given centre.
 */
using System.Drawing;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxComment: CxAbstractEtlFlowElement
	{
		protected CxCommentDefinition m_CommentDefinition;
		protected CxCommentWidget m_CommentWidget;

		public CxComment(CxCommentDefinition commentDefinition, CxCommentWidget commentWidget, PointF center)
		{
			CommentDefinition = commentDefinition;
			CommentDefinition.Comment = this;

			CommentWidget = commentWidget;
			CommentWidget.Center = center;
			CommentWidget.Comment = this;
		}

		public CxComment(CxEtlFlowDefinition etlFlowDefinition, PointF center):this(new CxCommentDefinition(etlFlowDefinition), new CxCommentWidget(), center)
		{
		}
		
		/// <summary>
		/// Places a fresh comment at the origin.
		/// </summary>
		public CxComment(CxEtlFlowDefinition etlFlowDefinition):this(new CxCommentDefinition(etlFlowDefinition), new CxCommentWidget(), new PointF(0, 0))
		{
		}

		public CxCommentDefinition CommentDefinition {get {return m_CommentDefinition;} set {m_CommentDefinition = value;}}
		/// <summary>
		/// The widget is kept in the base class's Widget property and cast back on read.
		/// </summary>
		public CxCommentWidget CommentWidget {get {return (CxCommentWidget)Widget;} set {Widget = value;}}

		/// <summary>
		/// The returned dialog is bound to this element's definition.
		/// </summary>
		public override IxElementDialog CreateDialog()
		{
			CxCommentDialog cCommentDial = new CxCommentDialog();

			cCommentDial.Definition = this.CommentDefinition;

			return cCommentDial;
		}
	}
}
