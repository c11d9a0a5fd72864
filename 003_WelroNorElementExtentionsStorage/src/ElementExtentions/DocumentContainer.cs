using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace WelroNor.ElementExtentions
{
    /// <summary>Holds the application and its active document.</summary>
    public class DocumentContainer
    {
        public DocumentContainer(UIApplication uiApplication)
        {
            UIApplication = uiApplication;
        }

        public UIApplication UIApplication { get; }

        public UIDocument UIDocument => UIApplication?.ActiveUIDocument;

        public Document Document => UIDocument?.Document;
    }
}
