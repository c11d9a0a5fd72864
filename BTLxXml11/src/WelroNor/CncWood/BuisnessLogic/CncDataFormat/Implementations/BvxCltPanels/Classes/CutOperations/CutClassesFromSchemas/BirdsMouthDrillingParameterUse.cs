/*
 * Enum whose single member Undefined equals zero, which is also its default.
 */
namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas
{
    public enum BirdsMouthDrillingParameterUse
    {
        Undefined = 0,
    }
}
