namespace WelroNor.Repository.Configuration
{
    /// <summary>A configuration saved as XML: its name and its identity.</summary>
    public interface IXmlConfiguration
    {
        string ConfigurationName { get; set; }
        string GUID { get; set; }
    }
}
