/*
 * Deletes an element by its id from the document that owns it.
 */
using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class DocumentUtils
    {
        public static void DeleteElement(Element element)
        {
            element.Document.Delete(element.Id);
        }
    }
}
