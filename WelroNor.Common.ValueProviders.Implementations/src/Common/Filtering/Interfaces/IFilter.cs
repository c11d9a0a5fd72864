/*
 * Declares a yes-or-no test on items; contravariant, so wider filters fit narrower uses.
 */
namespace WelroNor.Common.Filtering.Interfaces
{
    public interface IFilter<in T>
    {
        bool PassesFilter(T item);
    }
}
