/*
 * Builds closed GraphicsPath outlines of rectangles with a chosen set of corners rounded. The main
 * Create overload walks the outline clockwise on screen from the top-left corner. It adds an arc
 * or a square corner at each of the four corners and straight edges between them. The other
 * overloads supply a Rectangle's fields, all corners, or a radius of 5.
 */
namespace TalsaRia
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    
    /// <summary>
    /// Being abstract with only a protected constructor, this class cannot be instantiated
    /// directly; its static Create methods are the entry points.
    /// </summary>
    public abstract class RoundedRectangle
    {
        public enum RectangleCorners
        {
            None = 0,
            TopLeft = 1,
            TopRight = 2,
            BottomLeft = 4,
            BottomRight = 8,
            All = TopLeft | TopRight | BottomLeft | BottomRight
        }

        protected RoundedRectangle() { }

        public static GraphicsPath Create(
            int x, int y, int width, int height
            , int radius, RectangleCorners corners)
        {
            // Worked example for x 0, y 0, width 100, height 50 and radius 10: xw is 100, yh 50,
            // xr 10, yr 10, xwr 90, yhr 40, r2 20, xwr2 80 and yhr2 30. The top-right arc
            // therefore sits in the box (80, 0, 20, 20).
            int xw = x + width;
            int yh = y + height;
            int xwr = xw - radius;
            int yhr = yh - radius;
            int xr = x + radius;
            int yr = y + radius;
            int r2 = radius * 2;
            int xwr2 = xw - r2;
            int yhr2 = yh - r2;

            GraphicsPath p = new GraphicsPath();
            p.StartFigure();

            // Top Left Corner
            if ((RectangleCorners.TopLeft & corners) == RectangleCorners.TopLeft)
            {
                // The arc's bounding square is twice the radius wide and sweeps from 180 to 270
                // degrees, ending at (xr, y) where the top edge begins.
                p.AddArc(x, y, r2, r2, 180, 90);
            }
            else
            {
                // An unrounded corner is two lines meeting at the exact corner point, so the
                // neighbouring edges still start and end at the same points as in the rounded
                // case.
                p.AddLine(x, yr, x, y);
                p.AddLine(x, y, xr, y);
            }

            // Top Edge
            p.AddLine(xr, y, xwr, y);

            // Top Right Corner
            if ((RectangleCorners.TopRight & corners) == RectangleCorners.TopRight)
            {
                p.AddArc(xwr2, y, r2, r2, 270, 90);
            }
            else
            {
                p.AddLine(xwr, y, xw, y);
                p.AddLine(xw, y, xw, yr);
            }

            // Right Edge
            p.AddLine(xw, yr, xw, yhr);

            // Bottom Right Corner
            if ((RectangleCorners.BottomRight & corners) == RectangleCorners.BottomRight)
            {
                p.AddArc(xwr2, yhr2, r2, r2, 0, 90);
            }
            else
            {
                p.AddLine(xw, yhr, xw, yh);
                p.AddLine(xw, yh, xwr, yh);
            }

            // Bottom Edge
            p.AddLine(xwr, yh, xr, yh);

            // Bottom Left Corner
            if ((RectangleCorners.BottomLeft & corners) == RectangleCorners.BottomLeft)
            {
                p.AddArc(x, yhr2, r2, r2, 90, 90);
            }
            else
            {
                p.AddLine(xr, yh, x, yh);
                p.AddLine(x, yh, x, yhr);
            }

            // Left Edge
            p.AddLine(x, yhr, x, yr);

            // CloseFigure joins the last point back to the start. The caller owns the returned
            // path and should dispose it.
            p.CloseFigure();
            return p;
        }

        public static GraphicsPath Create(Rectangle rect, int radius, RectangleCorners c)
        {
            return Create(rect.X, rect.Y, rect.Width, rect.Height, radius, c);
        }

        public static GraphicsPath Create(int x, int y, int width, int height, int radius)
        {
            return Create(x, y, width, height, radius, RectangleCorners.All);
        }

        public static GraphicsPath Create(Rectangle rect, int radius)
        {
            return Create(rect.X, rect.Y, rect.Width, rect.Height, radius);
        }

        public static GraphicsPath Create(int x, int y, int width, int height)
        {
            return Create(x, y, width, height, 5);
        }

        public static GraphicsPath Create(Rectangle rect)
        {
            return Create(rect.X, rect.Y, rect.Width, rect.Height);
        }
    }
}
