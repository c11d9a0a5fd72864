namespace WelroNor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>Advanced settings of the CNC export window; the nailing tabs refresh from it.</summary>
    public class AdvancedConfigVM
    {
    }
}
