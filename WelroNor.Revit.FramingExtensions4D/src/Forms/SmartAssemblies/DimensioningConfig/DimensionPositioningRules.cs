/*
 * Dimension positioning rule, or no rule.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    public enum DimensionPositioningRules
    {
        TopLeftLoop,
        NoRule
    }
}
