using Autodesk.Revit.DB;
using WelroNor.Common.Filtering.Interfaces;

namespace WelroNor.Common.Filtering.Implementations.Comparers
{
    /// <summary>One value elements are grouped by: the value a filter-by gives for an element.</summary>
    public class ElementComparerModel
    {
        readonly IFilterBy<Element, Parameter, object> _filterBy;

        public ElementComparerModel(IFilterBy<Element, Parameter, object> filterBy)
        {
            _filterBy = filterBy;
        }

        public object GetValue(Element element)
        {
            return _filterBy.GetValue(element);
        }
    }
}
