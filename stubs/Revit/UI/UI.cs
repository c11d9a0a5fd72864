// Stand-in for the host's API (Autodesk.Revit.UI): the application and document the host hands a command, and
// a TaskDialog that records what it is asked to show instead of opening a window.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded = 0 }

    public partial class UIApplication
    {
        public UIApplication(Autodesk.Revit.ApplicationServices.Application application) { Application = application; }

        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public UIDocument ActiveUIDocument { get => Application?.ActiveUIDocument; set { if (Application != null) Application.ActiveUIDocument = value; } }
    }

    public partial class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Application = new UIApplication(document.Application) { ActiveUIDocument = this };
        }

        public Document Document { get; }
        public UIApplication Application { get; }
        public Selection.Selection Selection { get; } = new Selection.Selection();
    }

    public partial class TaskDialog
    {
        /// <summary>Stand-in only: every (title, text) the project asked to show, oldest first.</summary>
        public static List<(string Title, string Text)> Shown { get; } = new List<(string, string)>();

        public static void Show(string title, string mainInstruction)
        {
            Shown.Add((title, mainInstruction));
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public partial class Selection { }
}
