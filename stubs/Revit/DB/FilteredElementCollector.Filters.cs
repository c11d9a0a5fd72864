// Stand-in for the host's API (Autodesk.Revit.DB): element filters a FilteredElementCollector applies.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public abstract partial class ElementFilter
    {
        public abstract bool PassesFilter(Element element);
    }

    public partial class ElementMulticategoryFilter : ElementFilter
    {
        readonly HashSet<BuiltInCategory> _categories;
        readonly bool _inverted;

        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories) : this(categories, false) { }

        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories, bool inverted)
        {
            _categories = new HashSet<BuiltInCategory>(categories);
            _inverted = inverted;
        }

        public override bool PassesFilter(Element element) =>
            (element.Category != null && _categories.Contains(element.Category.BuiltInCategory)) != _inverted;
    }

    public partial class FilteredElementCollector
    {
        public FilteredElementCollector WherePasses(ElementFilter filter) => Where(filter.PassesFilter);
    }
}
