namespace WelroNor.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
    /// <summary>The marking tabs that can have their own UI settings.</summary>
    public enum MarkingUiCategory
    {
    }
}
