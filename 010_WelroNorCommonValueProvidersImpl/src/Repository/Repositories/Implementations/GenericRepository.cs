using System.Collections.Generic;
using System.IO;
using WelroNor.Repository.Common;
using WelroNor.Repository.Configuration;
using WelroNor.Repository.Configuration.Interfaces;
using WelroNor.Utilities.SerializationUtils;

namespace WelroNor.Repository.Repositories.Implementations
{
    /// <summary>The configurations saved as XML files in the folder GetPath gives.</summary>
    public class GenericRepository<T> where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        protected List<DeserializedObjectFromFile<T>> _configurations = new List<DeserializedObjectFromFile<T>>();

        /// <summary>With readFromDisk, every XML file of the folder is read in.</summary>
        protected GenericRepository(bool readFromDisk)
        {
            if (!readFromDisk)
                return;
            string path = GetPath();
            if (!Directory.Exists(path))
                return;
            foreach (string file in Directory.GetFiles(path, "*.xml"))
            {
                _configurations.Add(new DeserializedObjectFromFile<T>((T)Serializer.DeserializeXml(typeof(T), file, false, false), file));
            }
        }

        public IEnumerable<DeserializedObjectFromFile<T>> Configurations
        {
            get { return _configurations; }
        }

        public IDefaultConfigurationNameProvider DefaultConfigInfo { get; set; }

        public virtual bool InsertToConfigurationsPartOrSheathing(T newConfig)
        {
            _configurations.Add(new DeserializedObjectFromFile<T>(newConfig, string.Empty));
            return true;
        }

        public virtual bool SaveConfigurationWithInstanceLogic(T config, bool plsOnlyInstances = false)
        {
            config.Persist();
            return true;
        }

        public virtual string GetPath()
        {
            return string.Empty;
        }
    }
}
