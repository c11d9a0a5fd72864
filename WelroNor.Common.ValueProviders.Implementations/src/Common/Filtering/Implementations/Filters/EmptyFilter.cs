/*
 * Provides an IFilter that accepts every item of any type.
 */
using WelroNor.Common.Filtering.Interfaces;

namespace WelroNor.Common.Filtering.Implementations.Filters
{
    /// <summary>Passes everything.</summary>
    public class EmptyFilter<T> : IFilter<T>
    {
        public bool PassesFilter(T item)
        {
            // Null items pass too, because the item is never read.
            return true;
        }
    }
}
