/*
 * Options for front or back elements in a section; All is the default.
 */
namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Enumerations
{
    public enum MeasureFrontBackElements
    {
        All,
        OnlyFront,
        OnlyBack
    }
}
