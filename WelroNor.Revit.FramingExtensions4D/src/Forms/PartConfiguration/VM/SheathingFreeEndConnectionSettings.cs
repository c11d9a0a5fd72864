/*
 * Holds four connection groups, for the start/end connection of each sheathing layer and for the
 * free ends. Each group pairs first-layer and second-layer settings.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>Connection settings of the sheathing layers at a start/end connection and at free ends.</summary>
    public class SheathingFreeEndConnectionSettings
    {
        public CornerConnectionSettings StartEndConnectionInnerSheatingSettings { get; set; } = new CornerConnectionSettings();

        public CornerConnectionSettings StartEndConnectionOuterSheatingSettings { get; set; } = new CornerConnectionSettings();

        public CornerConnectionSettings FreeEndConnectionSheatingSettings { get; set; } = new CornerConnectionSettings();

        public CornerConnectionSettings FreeEndEndConnectionSheatingSettings { get; set; } = new CornerConnectionSettings();

        /// <summary>
        /// Because false is passed, all four groups are labelled as L connections. Each first layer
        /// gets the caption key globalCaptionLConnectedWall and image L1; each second layer gets
        /// globalCaptionLConnectedWallSecondLayer and L2.
        /// </summary>
        public void InitDisplayAttributes()
        {
            StartEndConnectionInnerSheatingSettings.InitDisplayAttributes(false);
            StartEndConnectionOuterSheatingSettings.InitDisplayAttributes(false);
            FreeEndConnectionSheatingSettings.InitDisplayAttributes(false);
            FreeEndEndConnectionSheatingSettings.InitDisplayAttributes(false);
        }
    }
}
