// Stand-in for the host's API (Autodesk.Revit.UI.UIControlledApplication, Autodesk.Revit.ApplicationServices.ControlledApplication):
// the application an add-in gets at start-up, with the host's named library paths.
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class ControlledApplication
    {
        Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        /// <summary>A copy: changes reach the host only through SetLibraryPaths.</summary>
        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);

        public void SetLibraryPaths(IDictionary<string, string> libraryPaths) { _libraryPaths = new Dictionary<string, string>(libraryPaths); }
    }
}

namespace Autodesk.Revit.UI
{
    public partial class UIControlledApplication
    {
        public Autodesk.Revit.ApplicationServices.ControlledApplication ControlledApplication { get; } = new Autodesk.Revit.ApplicationServices.ControlledApplication();
    }
}
