using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class ElementInfoUtils
    {
        /// <summary>Changes the element's type; element then refers to the instance that holds the new type.</summary>
        public static void ChangeTypeId<T>(ref T element, ElementId typeId) where T : Element
        {
            Document doc = element.Document;
            ElementId id = element.Id;
            element.ChangeTypeId(typeId);
            if (doc.GetElement(id) is T current)
            {
                element = current;
            }
        }
    }
}
