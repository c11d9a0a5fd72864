/*
 * Lists the kinds of view tab a rule can hold measurements for.
 */
namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Enumerations
{
    public enum ElementViewType
    {
        Section,
        Horizontal,
        Vertical,
        Diagonal,
        ParallelSection
    }
}
