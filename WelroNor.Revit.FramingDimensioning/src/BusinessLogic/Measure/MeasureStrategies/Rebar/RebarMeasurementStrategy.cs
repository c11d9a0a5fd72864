namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.MeasureStrategies.Rebar
{
    public static class RebarMeasurementStrategy
    {
        /// <summary>Rebars do not stand for the overall dimensions unless their rule asks for it.</summary>
        public static bool IncludeToTotal()
        {
            return false;
        }
    }
}
