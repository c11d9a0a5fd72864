/*
 * Couples an element with its faces and finds the planar faces along a direction, with their
 * positions in host coordinates.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.Geometry;
using WelroNor.Geometry.Extensions;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Base;
using WelroNor.Revit.FramingDimensioning.Common.Model.DTOs;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure
{
    /// <summary>An element and the faces its dimensions refer to.</summary>
    public class ElementWithFaceMeasure : ElementMeasureBase
    {
        public ElementWithFaceMeasure(ElementOrLinkedElement element, IList<ElementFace> faces, XYZ rightDirection, XYZ upDirection)
            : base(rightDirection, upDirection)
        {
            Element = element;
            Faces = faces;
        }

        public ElementOrLinkedElement Element { get; }

        public IList<ElementFace> Faces { get; }

        /// <summary>The planar faces facing along the direction (either way), as (position along it, face), in model coordinates.</summary>
        public IEnumerable<(double Position, ElementFace Face)> FacesAlong(XYZ direction)
        {
            var d = direction.Normalize();
            // A linked element's faces are in link coordinates; the link's total transform maps
            // them into the host, and the identity leaves other elements unchanged.
            var transform = Element.LinkedInstance?.GetTotalTransform() ?? Transform.Identity;
            // Non-planar faces are skipped, and opposite normals count as parallel. Position is
            // the face origin's signed distance along the unit direction: direction (0,0,2)
            // becomes (0,0,1), so an origin at (1,2,3) gives 3.
            return Faces.Where(f => f.Face is PlanarFace p && transform.OfVector(p.FaceNormal).IsParallel(d))
                .Select(f => (transform.OfPoint(((PlanarFace)f.Face).Origin).DotProduct(d), f));
        }
    }
}
