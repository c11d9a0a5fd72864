namespace WelroNor.GeometryAnalyzer.Models
{
    /// <summary>A possible cut found in a parsed element.</summary>
    public class CutInfo
    {
    }
}
