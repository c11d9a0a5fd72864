// Stand-in for the host's API (Autodesk.Revit.DB.Categories): a document category looked up by built-in category with an indexer.
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB
{
    public partial class Categories
    {
        [IndexerName("ByBuiltInCategory")]
        public Category this[BuiltInCategory builtInCategory] => get_Item(builtInCategory);
    }
}
