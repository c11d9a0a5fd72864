namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.ProfileComparison
{
    public class FrameHostComaringOptions
    {
        /// <summary>Largest distance (feet) at which two profile points count as one.</summary>
        public double Tolerance { get; } = 1e-6;
    }
}
