namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>Options for added top and bottom plates.</summary>
    public class PlateAdditionalSettings
    {
    }
}
