/*
 * Tree tab tagged HdCommonDimensioningInView, captioned Common Dimensioning in View; both are set
 * after the base constructor runs.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class HdCommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public HdCommonDimensioningInViewTabProvider() : base()
        {
            // The Hm tab uses the same caption, so only the tag tells the two apart.
            TAG = "HdCommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
        }
    }
}
