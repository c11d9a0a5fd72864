using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class SharedParameterUtils
    {
        /// <summary>One binding per shared parameter found on the document's elements, bound to the categories of the elements that carry it.</summary>
        public static IEnumerable<SharedParameterBinding> CollectExistingSharedParameterBindigs(Document doc)
        {
            return doc.Elements
                .Where(e => e.Category != null)
                .SelectMany(e => e.Parameters.Where(p => p.IsShared).Select(p => new { p.Definition, e.Category }))
                .GroupBy(x => x.Definition.Name)
                .Select(g =>
                {
                    var categories = new CategorySet();
                    foreach (var x in g)
                        categories.Insert(x.Category);
                    return new SharedParameterBinding(g.First().Definition, new ElementBinding(categories));
                })
                .ToList();
        }
    }
}
