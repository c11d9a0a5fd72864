/*
 * Groups the rebar dimensioning settings by case: bars parallel or perpendicular to the view
 * plane, parallel bar sets, single bars, and common dimensioning. Every group starts as a new
 * object, so none is null on a fresh instance.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>Rebar dimensioning settings, one object per tab.</summary>
    public class RebarSettings
    {
        public RebarDimensionSettings ParallelToViewPlane { get; set; } = new RebarDimensionSettings();

        public RebarDimensionSettings PerpendicularToViewPlane { get; set; } = new RebarDimensionSettings();

        public RebarDimensionSettings ParallelBarSetsInView { get; set; } = new RebarDimensionSettings();

        public RebarSingleBarSettings SingleBarInView { get; set; } = new RebarSingleBarSettings();

        public RebarCommonDimensioningSettings CommonDimensioningInView { get; set; } = new RebarCommonDimensioningSettings();
    }
}
