// Stand-in for the host's API (Autodesk.Revit.DB.Mechanical): a room-like space the model's elements lie in.
namespace Autodesk.Revit.DB.Mechanical
{
    public partial class Space : Element { }
}
