/*
 * Base for diagram widgets. It holds a center, a size and two object lists, with empty Read and
 * Write hooks for XML persistence and an abstract Draw for each subclass. MoveBy goes through the
 * Center property, so subclass overrides of Center take part in moves.
 */
#region Using directives

using System.Xml;
using System.Drawing;
using System.Collections;
using Northwoods.Go;

#endregion

namespace DalvoTra.EtlFlowDesigner
{
	// base class for all widget classes
	public abstract class CxAbstractWidget : IxWidget, IxGraphNode, IxAlignable
	{
		// constants
		public const string WIDGET_TAG = "widget";

		// members
		protected PointF m_Center = new PointF(0, 0);
		protected SizeF m_Size = new SizeF(0, 0);
		protected IList m_EnclosedGraph = new ArrayList();
		protected IList m_LinkedObjects = new ArrayList();

		// construction
		public CxAbstractWidget()
		{
		}

		// properties
		public virtual PointF Center
		{
			get { return m_Center; }
			set { m_Center = value; }
		}

		/// <summary>
		/// Defaults to Center; subclasses may shift it, for example to allow for a label.
		/// </summary>
		public virtual PointF CenterObj
		{
			get { return Center; }
		}

		public virtual SizeF Size
		{
			get { return m_Size; }
			set { m_Size = value; }
		}

		public virtual SizeF LabelSize
		{
			get { return new SizeF(0, 0); }
		}

		public virtual IList EnclosedGraph
		{
			get { return m_EnclosedGraph; }
			// Assignments are discarded; the list changes only through its own methods or the
			// field.
			set { } // eliminated in property grid
		}

		public virtual IList LinkedObjects
		{
			get { return m_LinkedObjects; }
			set { } // eliminated in property grid
		}

		// virtual methods
		public virtual void Read(XmlNode parent)
		{
		}

		public virtual void Write(XmlNode parent)
		{
		}

		// virtual methods
		public abstract void Draw(CxEtlView currView);

		public virtual void MoveBy(float dX, float dY)
		{
			// Adds the offsets to the current center: (10, 20) moved by (5, -3) becomes (15, 17).
			PointF newCenter = new PointF(
				Center.X + dX, Center.Y + dY);
			Center = newCenter;
		}
	}
}
