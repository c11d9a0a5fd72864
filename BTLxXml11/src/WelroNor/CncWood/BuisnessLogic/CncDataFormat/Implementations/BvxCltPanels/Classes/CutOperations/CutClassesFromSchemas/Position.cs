/*
 * Enum whose single member Undefined is zero, so unset values read Undefined.
 */
namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas
{
    public enum Position
    {
        Undefined = 0,
    }
}
