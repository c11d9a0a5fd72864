/*
 * Base of the split configurations. It gives each configuration a name and an id, copies it by an
 * XML round trip, and saves it as XML in the folder the subclass names.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using WelroNor.Repository.Configuration;
using WelroNor.Utilities.SerializationUtils;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>A split configuration, saved as "name.xml" in the folder ConfigPath gives.</summary>
    public abstract class SplitConfigurationVMBase<T> : IXmlConfiguration, IXmlConfigurationWithPersistance<T> where T : SplitConfigurationVMBase<T>
    {
        public string ConfigurationName { get; set; } = "";
        /// <summary>
        /// Each constructed object draws a new id, but deserialization then sets the stored id, so
        /// a copy keeps the id of its source.
        /// </summary>
        public string GUID { get; set; } = Guid.NewGuid().ToString();

        protected abstract string ConfigPath { get; }

        /// <summary>
        /// Writing to a string and reading it back gives a deep copy of all serialized state.
        /// Members marked XmlIgnore, such as AvailableDivisionProfiles, come back with their
        /// initial values.
        /// </summary>
        public T Copy()
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                using (var reader = new StringReader(writer.ToString()))
                    return (T)serializer.Deserialize(reader);
            }
        }

        public void Persist()
        {
            // Example: the name Wall gives the file Wall.xml in the folder ConfigPath returns.
            Serializer.SerializeXml(this, Path.Combine(ConfigPath, ConfigurationName + ".xml"));
        }
    }
}
