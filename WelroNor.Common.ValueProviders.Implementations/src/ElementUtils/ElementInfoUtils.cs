/*
 * Changes an element's type and keeps the caller's reference pointing at the resulting element.
 */
using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class ElementInfoUtils
    {
        public static void ChangeTypeId<T>(ref T element, ElementId typeId) where T : Element
        {
            ElementId newId = element.ChangeTypeId(typeId);
            // When ChangeTypeId returns a valid id, the element was replaced, so the ref argument
            // is rebound to the new element; otherwise it stays as it was.
            if (newId != ElementId.InvalidElementId)
            {
                element = (T)element.Document.GetElement(newId);
            }
        }
    }
}
