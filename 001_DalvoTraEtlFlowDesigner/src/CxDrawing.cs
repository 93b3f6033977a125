/*
 * Holds a drawing's origin point and scale factor as plain mutable state, with no checks or
 * derived values.
 */
using System.Drawing;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxDrawing {
		// Instance variables
		
			protected Point m_Origin;
			protected double m_Scale;


		// Instance properties
		
			public Point Origin {
				get { return m_Origin; }
				set { m_Origin = value; }
			}
			public double Scale {
				get { return m_Scale; }
				set { m_Scale = value; }
			}
	}
}
