namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>Page data of the CNC nailing page.</summary>
    public class CncNailingSettings
    {
    }
}
