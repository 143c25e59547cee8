/*
 * Snaps coordinates and region sizes to a fixed 8-unit grid and draws that grid over the parent
 * form of a CDisplayForm. Snapping and drawing share the one spacing, so snapped items land on
 * drawn lines.
 */
using System.Drawing;

namespace TalsaRia
{
    public class CSnapToGrid
    {
        public const int mGridLineSpacing = 8;
        CDisplayForm mForm;
        Color mGridColor = Color.LightGray;

        public CSnapToGrid(CDisplayForm Form)
        {
            mForm = Form;
        }
        public int GridLineSpacing
        {
            get { return mGridLineSpacing; }
        }
        public Color GridColor
        {
            get { return mGridColor;}
            set { mGridColor = value;}
        }
        public float SnapToGrid(float Coordinate)
        {
            // Adds half a cell, truncates to int, divides and multiplies by 8, rounding to the
            // nearest multiple: 11 gives 15, then 1, then 8; 12 gives 16, then 2, then 16. For
            // negatives the cast and division both truncate toward zero.
            int w = (int)(Coordinate + mGridLineSpacing/2);
            w /= mGridLineSpacing;
            return w * mGridLineSpacing;
        }
        public PointF SnapToGrid(float X, float Y)
        {
            return new PointF(
                SnapToGrid(X),
                SnapToGrid(Y)
                );
        }
        /// <summary>
        /// Position is always snapped and reassigned; width and height snap the same way, and a
        /// result of 0 is raised to one cell, so width 3 becomes 8. Returns true only when the size
        /// changed, not when only the position moved.
        /// </summary>
        public bool SnapToGrid(ref CRegion Region)
        {
            Region.Position = new PointF(
                SnapToGrid(Region.Position.X),
                SnapToGrid(Region.Position.Y)
                );
            float w = SnapToGrid(Region.Width);
            float h = SnapToGrid(Region.Height);
            if (w == 0)
            {
                w = CSnapToGrid.mGridLineSpacing;
            }
            if (h == 0)
            {
                h = CSnapToGrid.mGridLineSpacing;
            }
            bool Changed = false;
            if ( w != Region.Width || h != Region.Height )
            {
                Changed = true;
                Region.Width = w;
                Region.Height = h;
            }
            return Changed;
        }
        /// <summary>
        /// Draws vertical lines every 8 units from the form's left edge and horizontal lines from
        /// its top, then one extra line at the right and bottom edges, because a size that is not a
        /// multiple of 8 leaves each loop short of the edge.
        /// </summary>
        public void DrawGridLines(InterfaceGraphics g)
        {
            CParentForm ParentForm = mForm.ParentForm;
            Pen pen = new Pen(mGridColor, 1F);

            for (float x = ParentForm.Position.X;
                      x <= (ParentForm.Position.X + ParentForm.Width);
                      x += mGridLineSpacing)
            {
                g.DrawLine(pen,
                       x, ParentForm.Position.Y,
                       x, ParentForm.Position.Y + ParentForm.Height
                      );
            }
            g.DrawLine(pen,
               ParentForm.Position.X + ParentForm.Width, ParentForm.Position.Y,
               ParentForm.Position.X + ParentForm.Width, ParentForm.Position.Y + ParentForm.Height
              );

            for (float y = ParentForm.Position.Y;
                      y <= (ParentForm.Position.Y + ParentForm.Height);
                      y += mGridLineSpacing)
            {
                g.DrawLine(pen,
                       ParentForm.Position.X, y,
                       ParentForm.Position.X + ParentForm.Width, y
                      );
            }
            g.DrawLine(pen,
                ParentForm.Position.X,  ParentForm.Position.Y + ParentForm.Height,
                ParentForm.Position.X + ParentForm.Width, ParentForm.Position.Y  + ParentForm.Height
            );
            pen.Dispose();
        }
    }
}
