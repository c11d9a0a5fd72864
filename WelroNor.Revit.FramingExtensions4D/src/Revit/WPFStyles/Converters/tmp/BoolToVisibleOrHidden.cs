namespace WelroNor.Revit.WPFStyles.Converters.tmp
{
    /// <summary>Converter for a bool shown as visible or hidden; the start-up only creates one.</summary>
    public class BoolToVisibleOrHidden
    {
    }
}
