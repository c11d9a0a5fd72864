namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>The special split layout of a part.</summary>
    public class PartSplitSettings
    {
        public SplitExtentions.SplitSettings SplitS { get; set; }
    }
}
