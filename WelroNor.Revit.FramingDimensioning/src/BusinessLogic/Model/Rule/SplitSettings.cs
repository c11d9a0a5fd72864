namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>How a rule's dimension lines are split; passed on as it is.</summary>
    public class SplitSettings
    {
    }
}
