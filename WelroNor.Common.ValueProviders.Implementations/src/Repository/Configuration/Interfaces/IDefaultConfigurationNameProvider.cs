namespace WelroNor.Repository.Configuration.Interfaces
{
    /// <summary>The name of the configuration used by default.</summary>
    public interface IDefaultConfigurationNameProvider
    {
        string ConfigurationName { get; set; }
    }
}
