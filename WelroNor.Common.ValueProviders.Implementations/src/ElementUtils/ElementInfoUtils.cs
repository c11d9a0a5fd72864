using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class ElementInfoUtils
    {
        public static void ChangeTypeId<T>(ref T element, ElementId typeId) where T : Element
        {
            element = (T)element.Document.GetElement(element.ChangeTypeId(typeId));
        }
    }
}
