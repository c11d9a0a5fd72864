namespace WelroNor.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
    /// <summary>Settings of the CNC marking window; the marking tabs refresh from it.</summary>
    public class MarkingConfigVM
    {
    }
}
