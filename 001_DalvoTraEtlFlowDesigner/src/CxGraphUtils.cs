/*
 * Static geometry helpers for hit-testing in client coordinates. Rectangles with negative sizes
 * are normalised first, and point tests against ellipses, rectangles and line segments all take an
 * outline tolerance. GetCursorPos maps the cursor to a control's client area.
 */
namespace DalvoTra.EtlFlowDesigner {
using System;
using System.Windows.Forms;
using System.Drawing;

	public class CxGraphUtils
	{
		/// <summary>
		/// Turns a rectangle with a negative width or height into the same area with a positive
		/// size; e.g. X 10 with width -4 becomes X 6 with width 4.
		/// </summary>
		public static Rectangle RangedRectangle( Rectangle rect ) {
			return new Rectangle(
				Math.Min( rect.Left, rect.Right ), 
				Math.Min( rect.Top, rect.Bottom ), 
				Math.Abs( rect.Right - rect.Left ), 
				Math.Abs( rect.Bottom - rect.Top )
				);
		}//CxGraphUtils::RangedRectangle()

		/// <summary>
		/// Inclusive at both ends.
		/// </summary>
		public static bool IsBetween( double test, double min, double max ) {
			return ( test >= min ) && ( test <= max );
		}//CxGraphUtils::IsBetween()

		/// <summary>
		/// Both rectangles are normalised first, and shared edges count as covered.
		/// </summary>
		public static bool CoveredBy( Rectangle inner, Rectangle outer ) {
			Rectangle rect1 = RangedRectangle( inner );
			Rectangle rect2 = RangedRectangle( outer );

			return ( rect1.Left >= rect2.Left ) && ( rect1.Top >= rect2.Top ) && ( rect1.Right <= rect2.Right ) && ( rect1.Bottom <= rect2.Bottom );
		}//CxGraphUtils::CoveredBy()

		public static Point GetCursorPos( System.Windows.Forms.Control control ) {
			Point point = new Point( 0, 0 );
			// CxImports.GetCursorPos fills point, which PointToClient then treats as a screen
			// position.
			CxImports.GetCursorPos( ref point );
			return control.PointToClient( point );
		}//CxGraphUtils::GetCursorPos()

		public static bool BelongsToEllipse( Point point, Rectangle ellipseBox, int outlineWidth )	{
			Rectangle rect = RangedRectangle( ellipseBox );
			Point center = new Point( ( rect.Left + rect.Right ) / 2, ( rect.Top + rect.Bottom ) / 2 );
			double dx = point.X - center.X;
			double dy = point.Y - center.Y;
			double rx = rect.Size.Width;
			double ry = rect.Size.Height;
			// This is the ellipse inequality for half-axes rx/2 and ry/2, multiplied by ry squared
			// over 4; outlineWidth is the slack in those squared units. E.g. for box 0,0,100,50
			// and point 100,25 the value is 625 + 0 - 625 = 0, so the point counts as on the edge.
			return ry * ry * dx * dx / ( rx * rx ) + dy * dy - ry * ry / 4 <= outlineWidth;
		}//CxGraphUtils::BelongsToEllipse()

		public static bool BelongsToRectangle( Point point, Rectangle rect, int outlineWidth ) {
			// Grows each side by half the outline width rounded up, e.g. by 1 for width 1 and by 2
			// for width 3, then tests inclusively.
			int shift = (int) Math.Ceiling( outlineWidth / 2d );
			Rectangle rect2 = rect;
			rect2 = Rectangle.Inflate( rect2, shift, shift );

			return
				IsBetween( point.X, rect2.Left, rect2.Right ) &&
				IsBetween( point.Y, rect2.Top, rect2.Bottom );
		}//CxGraphUtils::BelongsToRectangle()

		public static bool BelongsToLine( Point point, Point pointFrom, Point pointTo, int outlineWidth ) {
			Rectangle rect = CreateRectangle( pointFrom, pointTo );
			double x0 = point.X;
			double y0 = point.Y;
			double x1 = pointFrom.X;
			double y1 = pointFrom.Y;
			double x2 = pointTo.X;
			double y2 = pointTo.Y;
			double epsilon = Math.Max( 1, outlineWidth / 2d );

			// The point must lie in the segment's bounding box widened by epsilon, and be within
			// epsilon of the line measured vertically or horizontally. Axis-aligned segments skip
			// the division. E.g. for (0,0) to (10,10) and point (5,6), the line's y at 5 is 5, one
			// off, so the point matches.
			return
				IsBetween( x0, rect.Left - epsilon, rect.Right + epsilon ) &&
				IsBetween( y0, rect.Top - epsilon, rect.Bottom + epsilon )
				&&
				( ( ( rect.Left == rect.Right ) || ( Math.Abs( ( ( y1 - y2 ) * x0 + y2 * x1 - y1 * x2 ) / ( x1 - x2 ) - y0 ) <= epsilon ) ) ||
				  ( ( rect.Top == rect.Bottom ) || ( Math.Abs( ( ( x1 - x2 ) * y0 + x2 * y1 - x1 * y2 ) / ( y1 - y2 ) - x0 ) <= epsilon ) ) );

			// (y2*x1-y1*x2)/(x1-x2) + (y1-y2)*x/(x1-x2) = y
			// (x2*y1-x1*y2)/(y1-y2) + (x1-x2)*y/(y1-y2) = x
		}//CxGraphUtils::BelongsToLine()

		/// <summary>
		/// Builds the rectangle spanned by two corner points given in either order.
		/// </summary>
		public static Rectangle CreateRectangle( Point p1, Point p2 ) {
			return new Rectangle(
				Math.Min( p1.X, p2.X ), 
				Math.Min( p1.Y, p2.Y ), 
				Math.Abs( p1.X - p2.X ), 
				Math.Abs( p1.Y - p2.Y )
				);
		}//CxGraphUtils::CreateRectangle()

	}
}
