/*
 * Wraps the settings for the overall dimensions of a configuration.
 */
namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MeasureConfigurationSettings
    {
        public TotalMeasureDetails TotalMeasureDetails { get; set; } = new TotalMeasureDetails();
    }
}
