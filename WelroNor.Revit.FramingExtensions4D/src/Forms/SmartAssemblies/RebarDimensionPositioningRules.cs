/*
 * Rebar dimension placement rules; BottomRight, being 0, is the default value.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public enum RebarDimensionPositioningRules
    {
        BottomRight,
        NoRule,
        TopLeftRule
    }
}
