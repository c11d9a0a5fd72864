using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Factories
{
    public static class DefaultMeasureConfigurationFactory
    {
        /// <summary>The category whose parameters a rule filters and groups by: its own, or its group's when it has none (-1).</summary>
        public static int GetCategoryForParametersWhenCategoryInvalid(MeasureRule rule)
        {
            return rule.Category != -1 ? rule.Category : rule.GroupId;
        }
    }
}
