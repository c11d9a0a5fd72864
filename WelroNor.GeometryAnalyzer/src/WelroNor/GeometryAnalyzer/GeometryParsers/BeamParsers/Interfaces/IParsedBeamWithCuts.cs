namespace WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>
    /// A parsed beam together with its cuts.
    /// </summary>
    public interface IParsedBeamWithCuts
    {
    }
}
