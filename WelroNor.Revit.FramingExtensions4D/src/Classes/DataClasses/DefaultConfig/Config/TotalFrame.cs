namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    /// <summary>A frame configuration.</summary>
    public class TotalFrame
    {
        public ConfigurationType ConfigurationType { get; set; }
        public CommonWallFrameInfo CommonWallFrameInfo { get; set; } = new CommonWallFrameInfo();

        /// <summary>
        /// Returns the stored property, which is Wood when it was never set.
        /// </summary>
        public ConfigurationType GetConfigurationType()
        {
            return ConfigurationType;
        }
    }
}
