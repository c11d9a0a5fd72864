/*
 * Memberless interface marking a beam once its geometry is parsed.
 */
namespace WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    public interface IParsedBeam
    {
    }
}
