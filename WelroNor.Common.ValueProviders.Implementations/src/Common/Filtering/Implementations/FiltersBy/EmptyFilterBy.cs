using WelroNor.Common.Filtering.Interfaces;

namespace WelroNor.Common.Filtering.Implementations.FiltersBy
{
    /// <summary>The "nothing selected" entry: it gives no value.</summary>
    public class EmptyFilterBy<TElement, TParameter> : IFilterBy<TElement, TParameter, object>
    {
        public string Name => "-- None --";

        public object GetValue(TElement element)
        {
            return null;
        }
    }
}
