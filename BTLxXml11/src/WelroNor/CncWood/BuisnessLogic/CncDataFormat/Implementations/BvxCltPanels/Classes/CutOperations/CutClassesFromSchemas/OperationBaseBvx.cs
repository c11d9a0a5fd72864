namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas
{
    /// <summary>
    /// Common base of the BVX operations listed in OperationsBvx; each operation declares its own attributes.
    /// </summary>
    public abstract class OperationBaseBvx
    {
    }
}
