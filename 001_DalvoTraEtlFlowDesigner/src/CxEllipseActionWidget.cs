using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Northwoods.Go;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxEllipseActionWidget : CxAbstractActionWidget {
		// Constants
		
			protected const int ELLIPSE_WIDTH = 100;
			protected const int ELLIPSE_HEIGHT = 80;
			protected const int OUTLINE_WIDTH = 1;


		// Instance variables
		
			protected Pen m_EllipsePen;
			protected Brush m_EllipseBrush = Brushes.Silver;
			protected Brush m_IgnoreBrush = Brushes.Azure;
			protected Pen m_SelectionPen;
			protected StringFormat m_StringFormat = new StringFormat();


		// Instance constructors
		
			public CxEllipseActionWidget() {
				// Create the pens
				m_EllipsePen = new Pen(Brushes.Black,1);
				m_SelectionPen = new Pen(Brushes.Red,1);
				
				// Create the node
				EtlNode = new CxEtlNode(NxEtlNodeKind.Ellipse);
				EtlNode.Widget = this;
				// Rescaling and realtime resizing are off, so the node keeps its drawn size while
				// the view zooms or the node is dragged.
				EtlNode.AutoRescales = false;
				EtlNode.ResizesRealtime = false;
				EtlNode.Shadowed = false;

			}


		// Public instance methods
		
			/// <summary>
			/// Draws the widget's node into Go diagram. 
			/// </summary>
			public override void Draw(CxEtlView currView) {
				// Positions and sizes the node
				EtlNode.Center = Center;
				
				// Set up node's image
				EtlNode.Image.Index = 10;
				// Ignore is compared case-insensitively, so "True" or "TRUE" also selects image
				// index 11; any other value keeps index 10.
				if (Action.ActionDefinition.Ignore.ToLower() == "true")
					EtlNode.Image.Index = 11;
 
				// Set up node's text
				EtlNode.Text = Action.ActionDefinition.Name;
					// The tooltip puts the action type description and the bracketed name on the
					// first line and the description on the next.
					EtlNode.ToolTipText = Action.ActionType.Descr + "[" + Action.ActionDefinition.Name + "]\n" + Action.ActionDefinition.Description;
				
				// Inserts node into the document (i.e. draws it)
				currView.Doc.InsertNode(EtlNode);
			}
	}
}
