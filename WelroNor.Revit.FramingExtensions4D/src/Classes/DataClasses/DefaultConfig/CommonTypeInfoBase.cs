namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>The type a framing element is made of.</summary>
    public class CommonTypeInfoBase
    {
        public string TypeName { get; set; }
    }
}
