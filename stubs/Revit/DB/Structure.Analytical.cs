// Stand-in for the host's API (Autodesk.Revit.DB.Structure.AnalyticalModelStick): the analytical stick of a framing element.
namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalModelStick : Element
    {
        /// <summary>Stand-in only: the framing element this stick belongs to.</summary>
        public ElementId ElementId { get; set; } = ElementId.InvalidElementId;

        public ElementId GetElementId() => ElementId;
    }
}
