using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Enumerations;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>The measurement details of one tab of a rule: the elements seen this way in the view.</summary>
    public class ViewMeasurementDetails : MeasurementDetails
    {
        public ElementViewType ViewType { get; set; }
    }
}
