using System.Drawing;
using System.Drawing.Drawing2D;

namespace BelneTo
{
    internal partial class ItiObjectView
    {
        /// <summary>
        /// Maps page points of g to its world space by the inverse of its world transform, as
        /// g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, pts) does; under Mono
        /// that call leaves the points unchanged, so no rotatable object was ever hit.
        /// </summary>
        static void PageToWorld(Graphics g, PointF[] pts)
        {
            using (Matrix m = g.Transform)
            {
                m.Invert();
                m.TransformPoints(pts);
            }
        }
    }
}
