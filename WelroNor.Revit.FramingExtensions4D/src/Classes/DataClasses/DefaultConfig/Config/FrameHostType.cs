namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    /// <summary>The host a framing configuration is made for.</summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
    }
}
