/*
 * Memberless interface marking an element once its geometry is parsed.
 */
namespace WelroNor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    public interface IParsedElement
    {
    }
}
