namespace WelroNor.Common.Filtering.Interfaces
{
    /// <summary>Something an element can be filtered by (e.g. one of its parameters): its name and the value it gives for an element.</summary>
    public interface IFilterBy<in TElement, TParameter, out TValue>
    {
        string Name { get; }

        TValue GetValue(TElement element);
    }
}
