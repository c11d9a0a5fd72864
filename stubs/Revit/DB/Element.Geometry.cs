// Stand-in for the host's API (Autodesk.Revit.DB.Element): the element's geometry and its bounding box.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        /// <summary>Stand-in only: the geometry the element is given.</summary>
        public GeometryElement Geometry { get; set; }

        public GeometryElement get_Geometry(Options options) => Geometry;

        /// <summary>The box around the origins of the planar faces of the element's solids (a box solid's face centres span it).</summary>
        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            var points = (Geometry ?? Enumerable.Empty<GeometryObject>()).OfType<Solid>()
                .SelectMany(s => s.Faces).OfType<PlanarFace>().Select(f => f.Origin).ToList();
            if (points.Count == 0) return null;
            return new BoundingBoxXYZ
            {
                Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)),
            };
        }
    }
}
