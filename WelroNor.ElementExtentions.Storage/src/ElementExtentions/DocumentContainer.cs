/*
 * Gives access to the document that is active in the application right now.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace WelroNor.ElementExtentions
{
    /// <summary>Holds the application and its active document.</summary>
    public class DocumentContainer
    {
        private readonly UIApplication _uiApplication;

        public DocumentContainer(UIApplication uiApplication)
        {
            _uiApplication = uiApplication;
        }

        /// <summary>
        /// The document is read on each access, so it follows the active document; it is null when
        /// there is no application or no document is open.
        /// </summary>
        public Document Document => _uiApplication?.ActiveUIDocument?.Document;
    }
}
