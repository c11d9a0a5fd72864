/*
 * Stores the default configuration name as the whole text of one file in the configuration folder.
 */
using System.IO;
using WelroNor.Repository.Configuration.Interfaces;

namespace WelroNor.Repository.Configuration
{
    /// <summary>Remembers the default configuration name of a configuration folder in a file in that folder.</summary>
    public class DefaultConfigurationNameProvider : IDefaultConfigurationNameProvider
    {
        private readonly string _filePath;

        public DefaultConfigurationNameProvider(string pathToConfigs)
        {
            // The file name is fixed, so each folder holds one default.
            _filePath = Path.Combine(pathToConfigs, "DefaultConfiguration.txt");
        }

        public string ConfigurationName
        {
            // A missing file reads as an empty string.
            get { return File.Exists(_filePath) ? File.ReadAllText(_filePath) : ""; }
            set
            {
                // The folder is created first, so setting works before it exists; a null value
                // writes an empty file.
                Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
                File.WriteAllText(_filePath, value ?? "");
            }
        }
    }
}
