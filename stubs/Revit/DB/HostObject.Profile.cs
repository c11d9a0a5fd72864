// Stand-in for the host's API (Autodesk.Revit.DB.HostObject): the outline a host object's geometry has.
namespace Autodesk.Revit.DB
{
    public partial class HostObject
    {
        /// <summary>Stand-in only: the host's outline curves in model coordinates (for a wall, in its vertical plane).</summary>
        public CurveArray Profile { get; set; } = new CurveArray();
    }
}
