/*
 * Left or right; the type of the side for vertical dimensions.
 */
namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    public enum HorizontalDirection
    {
        Left,
        Right
    }
}
