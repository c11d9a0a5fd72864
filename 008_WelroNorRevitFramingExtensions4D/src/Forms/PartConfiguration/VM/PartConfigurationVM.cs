using System;
using System.IO;
using System.Xml.Serialization;
using WelroNor.Repository.Configuration;
using WelroNor.Utilities.SerializationUtils;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>Split configuration of a single-layer part, saved as XML in the part split configuration folder.</summary>
    public class PartConfigurationVM : IXmlConfiguration, IXmlConfigurationWithPersistance<PartConfigurationVM>
    {
        public string ConfigurationName { get; set; } = "";
        public string GUID { get; set; } = Guid.NewGuid().ToString();

        public SheatingDimensions SheatingDimensionSettings { get; set; } = new SheatingDimensions();
        public SheathingLayerSettings SheatingLayoutSettings { get; set; } = new SheathingLayerSettings();
        public SheathingLayerSettings SheatingMarkSettings { get; set; } = new SheathingLayerSettings();
        public SheathingLayerSettings AdditionalOpeningOffsets { get; set; } = new SheathingLayerSettings();
        public PartSplitSettings SplitSettings { get; set; } = new PartSplitSettings();
        public PartCornerConnectionSettings LConnectionSettings { get; set; } = new PartCornerConnectionSettings();
        public PartCornerConnectionSettings VConnectionSettings { get; set; } = new PartCornerConnectionSettings();
        public PartFreeEndConnectionSettings FreeEndConnectionSettings { get; set; } = new PartFreeEndConnectionSettings();
        public PartConnectionSettings TConnectionSettings { get; set; } = new PartConnectionSettings();
        public CncNailingSettings CncNailingSettings { get; set; } = new CncNailingSettings();

        public void InitDisplayAttributes()
        {
            SheatingDimensionSettings.InitDisplayAttributes(true);
        }

        public PartConfigurationVM Copy()
        {
            var serializer = new XmlSerializer(typeof(PartConfigurationVM));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                using (var reader = new StringReader(writer.ToString()))
                    return (PartConfigurationVM)serializer.Deserialize(reader);
            }
        }

        /// <summary>Saves to "name.xml" in the part split configuration folder.</summary>
        public void Persist()
        {
            Serializer.SerializeXml(this, Path.Combine(GLOBAL_PARAMETERS.GetSplitPartsConfigPath(), ConfigurationName + ".xml"));
        }
    }
}
