// Stand-in for the host's API (Autodesk.Revit.DB.Structure): rebars and rebars in an area system, with the normal of the bar's plane.
namespace Autodesk.Revit.DB.Structure
{
    public partial class Rebar : Element
    {
        public XYZ Normal { get; set; } = XYZ.BasisZ;
    }

    public partial class RebarInSystem : Element
    {
        public XYZ Normal { get; set; } = XYZ.BasisZ;
    }
}
