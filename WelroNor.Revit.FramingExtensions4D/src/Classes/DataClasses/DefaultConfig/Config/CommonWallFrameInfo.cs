namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    public class CommonWallFrameInfo
    {
        /// <summary>
        /// Created up front so ToolsSettings reads work on a new instance.
        /// </summary>
        public ToolsSettings ToolsSettings { get; set; } = new ToolsSettings();
    }
}
