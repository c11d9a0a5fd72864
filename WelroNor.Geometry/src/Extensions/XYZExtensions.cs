using Autodesk.Revit.DB;

namespace WelroNor.Geometry.Extensions
{
    public static class XYZExtensions
    {
        /// <summary>True when the vectors point along one line, either way.</summary>
        public static bool IsParallel(this XYZ a, XYZ b)
        {
            return a.Normalize().CrossProduct(b.Normalize()).GetLength() < 1e-6;
        }
    }
}
