namespace WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing
{
    /// <summary>Collects the cuts an element may have, from its faces.</summary>
    public interface ICutsPrecollector
    {
    }
}
