/*
 * Wraps another filter and reverses each of its answers.
 */
using WelroNor.Common.Filtering.Interfaces;

namespace WelroNor.Common.Filtering.Implementations.Filters
{
    /// <summary>Passes what the inner filter rejects.</summary>
    public class InverseFilter<T> : IFilter<T>
    {
        readonly IFilter<T> _filter;

        public InverseFilter(IFilter<T> filter)
        {
            _filter = filter;
        }

        public bool PassesFilter(T item)
        {
            // The inner filter runs once per call. For example, an item the inner filter accepts
            // is rejected here.
            return !_filter.PassesFilter(item);
        }
    }
}
