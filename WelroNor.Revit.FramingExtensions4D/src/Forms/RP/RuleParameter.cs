namespace WelroNor.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>One parameter of a rule-parameter page; its value may be a nested collection of pages.</summary>
    public class RuleParameter
    {
        public object ValueObject { get; set; }
    }
}
