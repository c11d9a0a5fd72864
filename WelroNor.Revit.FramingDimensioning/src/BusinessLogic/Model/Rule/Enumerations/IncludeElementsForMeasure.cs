/*
 * Options for which elements a rule measures; All is the zero default.
 */
namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Enumerations
{
    public enum IncludeElementsForMeasure
    {
        All,
        Intersecting,
        NotIntersecting
    }
}
