namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>Which references a rule adds to its dimensions; passed on as it is.</summary>
    public class IncludeToMeasureSettings
    {
    }
}
