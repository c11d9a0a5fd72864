namespace WelroNor.GeometryAnalyzer.ValueObjects
{
    /// <summary>The corner points of an outline, taken in a frame.</summary>
    public class BoundaryPointsByFrame
    {
    }
}
