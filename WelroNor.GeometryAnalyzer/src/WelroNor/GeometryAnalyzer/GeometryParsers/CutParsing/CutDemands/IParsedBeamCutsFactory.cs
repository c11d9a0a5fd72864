namespace WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutDemands
{
    /// <summary>
    /// Pairs a parsed beam with the cuts it demands.
    /// </summary>
    public interface IParsedBeamCutsFactory
    {
    }
}
