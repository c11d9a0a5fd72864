using Autodesk.Revit.DB;

namespace WelroNor.Geometry
{
    public static class LineUtils
    {
        public static Line NewLineUnbound(XYZ origin, XYZ dir)
        {
            return Line.CreateUnbound(origin, dir);
        }
    }
}
