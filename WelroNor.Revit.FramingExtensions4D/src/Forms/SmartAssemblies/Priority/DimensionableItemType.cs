/*
 * Lists the item kinds that DimensionPriorityItem.Item can hold, so each priority-list entry names
 * exactly one kind.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    public enum DimensionableItemType
    {
        HostedElements,
        HostedSteelElements,
        Openings,
        ClosedLoopHoles,
        HostedMasses,
        TotalDimenison,
        CutOpeningByDepth,
        CutOpeningNonStandart,
        CutHole,
        Rebar
    }
}
