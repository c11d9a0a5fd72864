using Autodesk.Revit.DB;

namespace WelroNor.Geometry.Extensions
{
    public static class PlaneExtensions
    {
        /// <summary>The point projected onto the plane along its normal.</summary>
        public static XYZ Project(this Plane plane, XYZ point)
        {
            return point - plane.Normal * (point - plane.Origin).DotProduct(plane.Normal);
        }

        /// <summary>The line projected onto the plane; a line that projects to a point is returned as it is when keepLineWhenDegenerate is set.</summary>
        public static Line Project(this Plane plane, Line line, bool keepLineWhenDegenerate = false)
        {
            var start = plane.Project(line.GetEndPoint(0));
            var end = plane.Project(line.GetEndPoint(1));
            if (keepLineWhenDegenerate && start.DistanceTo(end) < 1e-9)
                return line;
            return Line.CreateBound(start, end);
        }
    }
}
