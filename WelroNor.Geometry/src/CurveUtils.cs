using Autodesk.Revit.DB;

namespace WelroNor.Geometry
{
    public static class CurveUtils
    {
        /// <summary>End point 0 or 1 of a bound curve; the host throws for an unbound one.</summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
