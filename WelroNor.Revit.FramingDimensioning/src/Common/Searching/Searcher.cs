/*
 * Adapts any IFilter into an ISearcher; the result is lazy, so the filter runs each time it is
 * enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using WelroNor.Common.Filtering.Interfaces;

namespace WelroNor.Revit.FramingDimensioning.Common.Searching
{
    /// <summary>Keeps the items that pass the filter.</summary>
    public class Searcher<T> : ISearcher<T>
    {
        readonly IFilter<T> _filter;

        public Searcher(IFilter<T> filter)
        {
            _filter = filter;
        }

        public IEnumerable<T> Search(IEnumerable<T> items)
        {
            return items.Where(_filter.PassesFilter);
        }
    }
}
