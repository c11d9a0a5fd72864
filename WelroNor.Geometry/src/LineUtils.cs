using Autodesk.Revit.DB;

namespace WelroNor.Geometry
{
    public static class LineUtils
    {
        public static Line NewLineUnbound(XYZ origin, XYZ dir)
        {
            return Line.CreateUnbound(origin, dir);
        }

        /// <summary>
        /// Bound lines are equal when their end points match, in either order; an unbound line equals only itself.
        /// </summary>
        public static bool AreLinesEqual(Line a, Line b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a == null || b == null || !a.IsBound || !b.IsBound) return false;
            XYZ a0 = a.GetEndPoint(0), a1 = a.GetEndPoint(1), b0 = b.GetEndPoint(0), b1 = b.GetEndPoint(1);
            return (a0.IsAlmostEqualTo(b0) && a1.IsAlmostEqualTo(b1)) || (a0.IsAlmostEqualTo(b1) && a1.IsAlmostEqualTo(b0));
        }
    }
}
