/*
 * Enum with only Undefined, set to zero, so an unset field reads Undefined.
 */
namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas
{
    public enum ArchCutArch
    {
        Undefined = 0,
    }
}
