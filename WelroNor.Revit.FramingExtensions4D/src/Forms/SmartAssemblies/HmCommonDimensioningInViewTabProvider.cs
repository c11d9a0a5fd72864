/*
 * Tree tab tagged HmCommonDimensioningInView, captioned Common Dimensioning in View; both are set
 * after the base constructor runs.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class HmCommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public HmCommonDimensioningInViewTabProvider() : base()
        {
            // The Hd tab uses the same caption, so only the tag tells the two apart.
            TAG = "HmCommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
        }
    }
}
