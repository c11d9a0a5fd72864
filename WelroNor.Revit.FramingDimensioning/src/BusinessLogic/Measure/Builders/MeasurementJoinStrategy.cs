namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.Builders
{
    /// <summary>Whether the measures of one dimension line are joined into one chain.</summary>
    public class MeasurementJoinStrategy
    {
        public MeasurementJoinStrategy(bool joinMeasurements)
        {
            JoinMeasurements = joinMeasurements;
        }

        public bool JoinMeasurements { get; }
    }
}
