namespace WelroNor.Common.Filtering.Interfaces
{
    /// <summary>A kind of filter a user can pick.</summary>
    public interface IFilterProvider
    {
    }
}
