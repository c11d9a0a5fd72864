using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class CategoryUtils
    {
        public static Category GetCategory(Document doc, BuiltInCategory builtInCategory)
        {
            return doc?.Settings.Categories.get_Item(builtInCategory);
        }
    }
}
