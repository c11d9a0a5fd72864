/*
 * Reads categories from a document's settings, one by built-in value or all at once.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class CategoryUtils
    {
        public static Category GetCategory(Document doc, BuiltInCategory builtInCategory)
        {
            // A null document gives null instead of throwing.
            return doc?.Settings.Categories.get_Item(builtInCategory);
        }

        public static IEnumerable<BuiltInCategory> GetAllCategories(Document doc)
        {
            // Each category id is cast to BuiltInCategory, and the list is built at once.
            return doc.Settings.Categories.Select(c => (BuiltInCategory)c.Id.IntegerValue).ToList();
        }
    }
}
