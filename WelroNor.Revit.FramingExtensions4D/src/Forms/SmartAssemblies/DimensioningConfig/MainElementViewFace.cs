namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>The view faces of the main element that can be dimensioned.</summary>
    public enum MainElementViewFace
    {
        Front,
        Side,
        Back
    }
}
