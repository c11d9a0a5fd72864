/*
 * Tree tab tagged HmSlitOnEquality, captioned Split on Equality.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class HmSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public HmSlitOnEqualityTabProvider() : base()
        {
            // The Hd and Me tabs use the same caption; only the tag is unique.
            TAG = "HmSlitOnEquality";
            DisplayName = "Split on Equality";
        }
    }
}
