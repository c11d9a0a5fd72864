using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace WelroNor.Geometry
{
    /// <summary>
    /// Equality defers to LineUtils.AreLinesEqual, so hashing must give equal lines the same code
    /// or hashed collections miss matches.
    /// </summary>
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                // The hash uses the endpoint text in either order, so reversed equal lines hash alike.
                return CurveUtils.GetEndPoint(obj, 0).ToString().GetHashCode() ^ CurveUtils.GetEndPoint(obj, 1).ToString().GetHashCode();
            }
            catch
            {
                return obj.GetHashCode();
            }
        }
    }
}
