/*
 * Measures a set of elements as one block in the view plane. The constructor gathers every face
 * position of every measure along the right and the up direction. It turns each spread into a line
 * that starts at the shared minimum corner. ParallelDimensionLineToDirection later returns
 * whichever of those lines runs along a given direction.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.Geometry.Extensions;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Base;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure
{
    /// <summary>The measured elements as one system: its overall length (along right) and width (along up) in the view plane.</summary>
    public class ElementsSystemMeasure : ElementMeasureBase
    {
        public ElementsSystemMeasure(IList<ElementWithFaceMeasure> measures, XYZ rightDirection, XYZ upDirection)
            : base(rightDirection, upDirection)
        {
            Measures = measures;
            // Positions reads Measures, so Measures must be assigned first. Example: right
            // positions 2, 5 and 7 give a minimum of 2 and a spread of 5.
            var right = Positions(rightDirection);
            var up = Positions(upDirection);
            // When there are no faces along either direction, both lines stay null.
            if (right.Count == 0 || up.Count == 0)
                return;
            var corner = rightDirection * right.Min() + upDirection * up.Min();
            // A spread at or below 1e-9 leaves the line null instead of building a zero-length
            // line.
            if (right.Max() - right.Min() > 1e-9)
                LengthCurve = Line.CreateBound(corner, corner + rightDirection * (right.Max() - right.Min()));
            if (up.Max() - up.Min() > 1e-9)
                WidthCurve = Line.CreateBound(corner, corner + upDirection * (up.Max() - up.Min()));
        }

        public IList<ElementWithFaceMeasure> Measures { get; }

        public Line LengthCurve { get; }

        public Line WidthCurve { get; }

        /// <summary>The length or width line parallel to the direction, or null.</summary>
        public Line ParallelDimensionLineToDirection(XYZ direction)
        {
            if (LengthCurve != null && LengthCurve.Direction.IsParallel(direction))
                return LengthCurve;
            if (WidthCurve != null && WidthCurve.Direction.IsParallel(direction))
                return WidthCurve;
            return null;
        }

        private List<double> Positions(XYZ direction)
        {
            return Measures.SelectMany(m => m.FacesAlong(direction)).Select(f => f.Position).ToList();
        }
    }
}
