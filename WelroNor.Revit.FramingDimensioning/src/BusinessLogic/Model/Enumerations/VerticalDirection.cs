/*
 * Bottom or top; the type of the side for horizontal dimensions.
 */
namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    public enum VerticalDirection
    {
        Bottom,
        Top
    }
}
