namespace WelroNor.Repository.Configuration
{
    /// <summary>A configuration that copies itself deeply and saves itself to its file.</summary>
    public interface IXmlConfigurationWithPersistance<T>
    {
        T Copy();
        void Persist();
    }
}
