// Stand-in for the host's API (Autodesk.Revit.ApplicationServices.Application): the session's active document, shared by every UIApplication made over it.
namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        internal Autodesk.Revit.UI.UIDocument ActiveUIDocument { get; set; }
    }
}
