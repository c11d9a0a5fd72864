/*
 * Enum whose only member, Undefined, is zero and thus the default.
 */
namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas
{
    public enum DepthType
    {
        Undefined = 0,
    }
}
