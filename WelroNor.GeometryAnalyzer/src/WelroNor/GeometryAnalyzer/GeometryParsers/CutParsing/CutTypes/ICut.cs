/*
 * Memberless interface that types the cuts listed for a parsed beam.
 */
namespace WelroNor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    public interface ICut
    {
    }
}
