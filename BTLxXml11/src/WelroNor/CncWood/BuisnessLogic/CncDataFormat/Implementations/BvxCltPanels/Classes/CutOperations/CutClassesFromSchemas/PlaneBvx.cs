/*
 * PlaneBvx is an OperationBaseBvx subtype, usable wherever that base is accepted.
 */
namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas
{
    public class PlaneBvx : OperationBaseBvx
    {
    }
}
