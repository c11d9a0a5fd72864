/*
 * Finds the direction an element runs in, in host coordinates. For a linked element, the link's
 * total transform turns the link's vectors into host vectors; for a host element, the identity
 * leaves them as they are.
 */
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.Geometry.Extensions;
using WelroNor.Revit.FramingDimensioning.Common.Model.DTOs;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Providers
{
    /// <summary>The direction an element runs in: its location line, else the longest side of its box that is not along the view.</summary>
    public class ElementDirectionProvider
    {
        readonly XYZ _viewDirection;

        public ElementDirectionProvider(XYZ viewDirection)
        {
            _viewDirection = viewDirection;
        }

        public XYZ Provide(ElementOrLinkedElement element)
        {
            var transform = element.LinkedInstance?.GetTotalTransform() ?? Transform.Identity;
            if (element.Instance.GetLocationCurve() is Line line)
                return transform.OfVector(line.Direction);

            // The model box is read (null view); a missing box gives null.
            var box = element.Instance.get_BoundingBox(null);
            if (box == null)
                return null;
            var size = box.Max - box.Min;
            // Each axis, scaled by the box size, is transformed; zero-length axes and those
            // parallel to the view are dropped, and the longest is normalized. Example: a 4 by 0.5
            // by 0.2 box seen along X drops X and returns Y. If all three axes drop, the result is
            // null.
            return new[] { XYZ.BasisX * size.X, XYZ.BasisY * size.Y, XYZ.BasisZ * size.Z }
                .Select(transform.OfVector)
                .Where(v => !v.IsZeroLength() && !v.IsParallel(_viewDirection))
                .OrderByDescending(v => v.GetLength())
                .FirstOrDefault()?.Normalize();
        }
    }
}
