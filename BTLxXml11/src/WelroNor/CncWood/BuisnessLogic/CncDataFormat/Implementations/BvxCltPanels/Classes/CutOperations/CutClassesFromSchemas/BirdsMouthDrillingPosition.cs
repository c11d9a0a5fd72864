/*
 * Enum with Undefined as its only member, explicitly zero and the default.
 */
namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas
{
    public enum BirdsMouthDrillingPosition
    {
        Undefined = 0,
    }
}
