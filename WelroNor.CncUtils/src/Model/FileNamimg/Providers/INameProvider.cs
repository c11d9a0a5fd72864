namespace WelroNor.CncUtils.Model.FileNamimg.Providers
{
    /// <summary>
    /// Gives the base file name for an item.
    /// </summary>
    public interface INameProvider<T>
    {
        string Provide(T item);
    }
}
