/*
 * Reads an element's Revit geometry: its location curve, if it has one, and the faces of every
 * solid in its geometry as drawn in a given view.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace WelroNor.Geometry.Extensions
{
    public static class ElementExtensions
    {
        public static Curve GetLocationCurve(this Element element)
        {
            // An element placed by a point, or not placed at all, gives null instead of an
            // exception.
            return (element.Location as LocationCurve)?.Curve;
        }

        /// <summary>The faces of the element's solids as seen in the view.</summary>
        public static IEnumerable<ElementFace> OutsideFaces(this Element element, View view)
        {
            var geometry = element.get_Geometry(new Options { ComputeReferences = true, View = view });
            if (geometry == null)
                return Enumerable.Empty<ElementFace>();
            // Only top-level solids count; curves and nested instances are skipped.
            return geometry.OfType<Solid>().SelectMany(s => s.Faces).Select(f => new ElementFace(f)).ToList();
        }
    }
}
