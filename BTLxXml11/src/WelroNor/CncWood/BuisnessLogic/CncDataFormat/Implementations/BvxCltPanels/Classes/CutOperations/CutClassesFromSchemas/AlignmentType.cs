/*
 * Enum whose only member, Undefined, is zero and so the default value.
 */
namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas
{
    public enum AlignmentType
    {
        Undefined = 0,
    }
}
