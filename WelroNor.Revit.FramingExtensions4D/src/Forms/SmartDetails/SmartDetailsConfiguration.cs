namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails
{
    /// <summary>Smart-details settings the tabs refresh their images from.</summary>
    public class SmartDetailsConfiguration
    {
    }
}
