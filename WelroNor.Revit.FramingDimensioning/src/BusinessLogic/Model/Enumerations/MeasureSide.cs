/*
 * Side of the dimension line to measure on; inter-tab joins require equal sides.
 */
namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    public enum MeasureSide
    {
        Left,
        Right
    }
}
