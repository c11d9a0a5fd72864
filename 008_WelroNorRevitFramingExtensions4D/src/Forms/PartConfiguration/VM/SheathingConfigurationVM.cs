using System;
using System.IO;
using System.Xml.Serialization;
using WelroNor.Repository.Configuration;
using WelroNor.Utilities.SerializationUtils;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>Split configuration of a two-layer sheathing, saved as XML in the sheathing split configuration folder.</summary>
    public class SheathingConfigurationVM : IXmlConfiguration, IXmlConfigurationWithPersistance<SheathingConfigurationVM>
    {
        public string ConfigurationName { get; set; } = "";
        public string GUID { get; set; } = Guid.NewGuid().ToString();

        public SheatingDimensions SheatingDimensionSettings { get; set; } = new SheatingDimensions();
        public InnerOuterSheathingSettings SheatingLayoutSettings { get; set; } = new InnerOuterSheathingSettings();
        public InnerOuterSheathingSettings SheatingMarkSettings { get; set; } = new InnerOuterSheathingSettings();
        public InnerOuterSheathingSettings AdditionalOpeningOffsets { get; set; } = new InnerOuterSheathingSettings();
        public SheathingCornerConnectionSettings LConnectionSettings { get; set; } = new SheathingCornerConnectionSettings();
        public SheathingCornerConnectionSettings VConnectionSettings { get; set; } = new SheathingCornerConnectionSettings();
        public TConnectionSet TConnectionSettings { get; set; } = new TConnectionSet();
        public SheathingFreeEndConnectionSettings FreeEndConnectionSettings { get; set; } = new SheathingFreeEndConnectionSettings();
        public CncNailingSettings CncNailingSettings { get; set; } = new CncNailingSettings();

        public SheathingConfigurationVM Copy()
        {
            var serializer = new XmlSerializer(typeof(SheathingConfigurationVM));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                using (var reader = new StringReader(writer.ToString()))
                    return (SheathingConfigurationVM)serializer.Deserialize(reader);
            }
        }

        /// <summary>Saves to "name.xml" in the sheathing split configuration folder.</summary>
        public void Persist()
        {
            Serializer.SerializeXml(this, Path.Combine(GLOBAL_PARAMETERS.GetSplitSheathingPartsConfigPath(), ConfigurationName + ".xml"));
        }
    }
}
