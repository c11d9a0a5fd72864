/*
 * Holds configurations in memory as pairs of item and file path. Inserting adds an item with an
 * empty path, and saving calls the item's own Persist. GetPath returns an empty string here and is
 * virtual, so derived repositories can give a folder.
 */
using System.Collections.Generic;
using WelroNor.Repository.Common;
using WelroNor.Repository.Configuration;
using WelroNor.Repository.Configuration.Interfaces;

namespace WelroNor.Repository.Repositories.Implementations
{
    /// <summary>The configurations saved as XML files in the folder GetPath gives.</summary>
    public class GenericRepository<T> where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        /// <summary>
        /// Configurations exposes this same list rather than a copy, so derived classes and readers
        /// see the same entries.
        /// </summary>
        protected List<DeserializedObjectFromFile<T>> _configurations = new List<DeserializedObjectFromFile<T>>();

        /// <summary>Every caller passes false: the configurations are inserted, not read from the folder.</summary>
        protected GenericRepository(bool readFromDisk)
        {
        }

        public IEnumerable<DeserializedObjectFromFile<T>> Configurations
        {
            get { return _configurations; }
        }

        public IDefaultConfigurationNameProvider DefaultConfigInfo { get; set; }

        public virtual bool InsertToConfigurationsPartOrSheathing(T newConfig)
        {
            // Duplicates are not checked: inserting one config twice adds two entries.
            _configurations.Add(new DeserializedObjectFromFile<T>(newConfig, string.Empty));
            return true;
        }

        public virtual bool SaveConfigurationWithInstanceLogic(T config, bool plsOnlyInstances = false)
        {
            // Saving depends entirely on the configuration's own Persist.
            config.Persist();
            return true;
        }

        public virtual string GetPath()
        {
            return string.Empty;
        }
    }
}
