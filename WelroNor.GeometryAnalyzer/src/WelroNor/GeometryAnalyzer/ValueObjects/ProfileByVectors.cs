namespace WelroNor.GeometryAnalyzer.ValueObjects
{
    /// <summary>A closed outline given by its vectors.</summary>
    public class ProfileByVectors
    {
    }
}
