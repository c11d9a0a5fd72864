namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>The family and type a framing element is made of.</summary>
    public class CommonTypeInfoBase
    {
        public string FamilyName { get; set; }
        public string TypeName { get; set; }
    }
}
