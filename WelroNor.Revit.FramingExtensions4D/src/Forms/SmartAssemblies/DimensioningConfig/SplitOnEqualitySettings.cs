using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>Split-on-equality settings of one kind of element.</summary>
    public class SplitOnEqualitySettings : ObservableObject
    {
    }
}
