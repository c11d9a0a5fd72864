/*
 * Holds every page of a two-layer sheathing split configuration. The layout, mark and offset pages
 * each carry an inner and an outer layer, and the corner pages cover both layers. This class has
 * no InitDisplayAttributes of its own, so the nested pages get captions only when their own
 * InitDisplayAttributes methods are called.
 */
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>Split configuration of a two-layer sheathing.</summary>
    public class SheathingConfigurationVM : SplitConfigurationVMBase<SheathingConfigurationVM>
    {
        /// <summary>
        /// Persist writes the file ConfigurationName.xml into the folder this returns.
        /// </summary>
        protected override string ConfigPath => GLOBAL_PARAMETERS.GetSplitSheathingPartsConfigPath();

        public SheatingDimensions SheatingDimensionSettings { get; set; } = new SheatingDimensions();
        /// <summary>
        /// The repository gives both layers of this layout page the division profile choices.
        /// </summary>
        public InnerOuterSheathingSettings SheatingLayoutSettings { get; set; } = new InnerOuterSheathingSettings();
        public InnerOuterSheathingSettings SheatingMarkSettings { get; set; } = new InnerOuterSheathingSettings();
        public InnerOuterSheathingSettings AdditionalOpeningOffsets { get; set; } = new InnerOuterSheathingSettings();
        public SheathingCornerConnectionSettings LConnectionSettings { get; set; } = new SheathingCornerConnectionSettings();
        public SheathingCornerConnectionSettings VConnectionSettings { get; set; } = new SheathingCornerConnectionSettings();
        public TConnectionSet TConnectionSettings { get; set; } = new TConnectionSet();
        public SheathingFreeEndConnectionSettings FreeEndConnectionSettings { get; set; } = new SheathingFreeEndConnectionSettings();
        public CncNailingSettings CncNailingSettings { get; set; } = new CncNailingSettings();
    }
}
