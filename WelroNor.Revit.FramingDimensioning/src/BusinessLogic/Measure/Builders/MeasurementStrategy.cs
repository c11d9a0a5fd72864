using Autodesk.Revit.DB;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.Builders
{
    /// <summary>Measure across the elements along a direction, on a side of the given dimension line (null when none lies along it).</summary>
    public class MeasurementStrategy
    {
        public MeasurementStrategy(XYZ measureDirection, MeasureSide side, Line dimensionLine)
        {
            MeasureDirection = measureDirection;
            Side = side;
            DimensionLine = dimensionLine;
        }

        public XYZ MeasureDirection { get; }

        public MeasureSide Side { get; }

        public Line DimensionLine { get; }
    }
}
