namespace WelroNor.GeometryAnalyzer.Analyzers
{
    public partial class UniqueComparer
    {
        /// <summary>Set when the framing tool runs the analyzers.</summary>
        public static bool IsFramingTool { get; set; }
    }
}
