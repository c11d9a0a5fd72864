// Stand-in for the host's API (Autodesk.Revit.DB): an element's geometry (solids and their faces), geometry options and bounding boxes.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Options
    {
        public bool ComputeReferences { get; set; }
        /// <summary>
        /// Element.get_Geometry ignores the options here and always returns the stored Geometry. In
        /// Revit the View and the other options choose which geometry is returned.
        /// </summary>
        public View View { get; set; }
    }

    public abstract partial class GeometryObject { }

    public partial class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        readonly List<GeometryObject> _objects;
        public GeometryElement(IEnumerable<GeometryObject> objects) { _objects = objects.ToList(); }
        public IEnumerator<GeometryObject> GetEnumerator() => _objects.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Solid : GeometryObject
    {
        public Solid(IEnumerable<Face> faces) { Faces = faces.ToList(); }
        public IList<Face> Faces { get; }

        /// <summary>Stand-in only: an axis-aligned box with its six planar faces.</summary>
        public static Solid CreateBox(XYZ min, XYZ max)
        {
            var c = (min + max) / 2;
            return new Solid(new[]
            {
                new PlanarFace(new XYZ(min.X, c.Y, c.Z), -XYZ.BasisX), new PlanarFace(new XYZ(max.X, c.Y, c.Z), XYZ.BasisX),
                new PlanarFace(new XYZ(c.X, min.Y, c.Z), -XYZ.BasisY), new PlanarFace(new XYZ(c.X, max.Y, c.Z), XYZ.BasisY),
                new PlanarFace(new XYZ(c.X, c.Y, min.Z), -XYZ.BasisZ), new PlanarFace(new XYZ(c.X, c.Y, max.Z), XYZ.BasisZ),
            });
        }
    }

    public abstract partial class Face : GeometryObject { }

    public partial class PlanarFace : Face
    {
        public PlanarFace(XYZ origin, XYZ faceNormal) { Origin = origin; FaceNormal = faceNormal.Normalize(); }
        public XYZ Origin { get; }
        public XYZ FaceNormal { get; }
    }

    public partial class RevolvedFace : Face { }

    public partial class BoundingBoxXYZ
    {
        public XYZ Min { get; set; }
        public XYZ Max { get; set; }
    }
}
