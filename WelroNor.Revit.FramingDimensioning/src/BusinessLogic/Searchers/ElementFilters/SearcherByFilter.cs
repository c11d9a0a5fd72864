/*
 * Narrows a sequence of measures to those whose element instance passes a TypesFilterInstance.
 */
using System.Collections.Generic;
using System.Linq;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure;
using WelroNor.Revit.FramingDimensioning.Common.Searching;
using WelroNor.Revit.FramingDimensioning.Common.Searching.Filters;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Searchers.ElementFilters
{
    /// <summary>Keeps the measures whose element passes the rule's conditions.</summary>
    public class SearcherByFilter : ISearcher<ElementWithFaceMeasure>
    {
        readonly TypesFilterInstance _filter;

        public SearcherByFilter(TypesFilterInstance filter)
        {
            _filter = filter;
        }

        public IEnumerable<ElementWithFaceMeasure> Search(IEnumerable<ElementWithFaceMeasure> items)
        {
            // Where is lazy, so the filter runs only when the result is enumerated, and runs again
            // on each enumeration.
            return items.Where(m => _filter.PassesFilter(m.Element.Instance));
        }
    }
}
