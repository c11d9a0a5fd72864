/*
 * Holds four corner connection groups, one for each pairing of outer or inner corner with inner or
 * outer sheathing. Each group has its own first-layer and second-layer settings.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>Connection settings of both sheathing layers at the outer and at the inner corner.</summary>
    public class SheathingCornerConnectionSettings
    {
        public CornerConnectionSettings OuterCornerInnerSheatingSettings { get; set; } = new CornerConnectionSettings();

        public CornerConnectionSettings OuterCornerOuterSheatingSettings { get; set; } = new CornerConnectionSettings();

        public CornerConnectionSettings InnerCornerOuterSheatingSettings { get; set; } = new CornerConnectionSettings();

        public CornerConnectionSettings InnerCornerInnerSheatingSettings { get; set; } = new CornerConnectionSettings();

        /// <summary>
        /// Passes the flag to all four groups. With false each group gets L captions and images L1
        /// and L2; with true it gets V, V1 and V2. A later call with the other flag overwrites
        /// them.
        /// </summary>
        public void InitDisplayAttributes(bool isV)
        {
            OuterCornerInnerSheatingSettings.InitDisplayAttributes(isV);
            OuterCornerOuterSheatingSettings.InitDisplayAttributes(isV);
            InnerCornerOuterSheatingSettings.InitDisplayAttributes(isV);
            InnerCornerInnerSheatingSettings.InitDisplayAttributes(isV);
        }
    }
}
