/*
 * Holds every page of a single-layer part split configuration. Each page starts as a new empty
 * object, so a fresh configuration has no null pages. The base class copies the configuration by
 * XML serialization and saves it as XML, so every property added here must stay serializable by
 * XmlSerializer.
 */
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>Split configuration of a single-layer part.</summary>
    public class PartConfigurationVM : SplitConfigurationVMBase<PartConfigurationVM>
    {
        /// <summary>
        /// Persist writes the file ConfigurationName.xml into the folder this returns.
        /// </summary>
        protected override string ConfigPath => GLOBAL_PARAMETERS.GetSplitPartsConfigPath();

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

        /// <summary>
        /// Only the dimension page gets display attributes here. The layout, mark, offset and
        /// connection pages of this configuration get no captions from this call.
        /// </summary>
        public void InitDisplayAttributes()
        {
            SheatingDimensionSettings.InitDisplayAttributes(true);
        }
    }
}
