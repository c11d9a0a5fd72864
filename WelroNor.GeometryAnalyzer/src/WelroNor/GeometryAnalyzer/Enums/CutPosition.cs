namespace WelroNor.GeometryAnalyzer.Enums
{
    /// <summary>
    /// Side of a panel or beam that a cut is made from.
    /// </summary>
    public enum CutPosition
    {
        Topside,
        Left,
        Right,
        Underside,
        Face,
        Back
    }
}
