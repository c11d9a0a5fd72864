/*
 * Tree tab tagged HdSlitOnEquality, captioned Split on Equality.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class HdSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public HdSlitOnEqualityTabProvider() : base()
        {
            // The Hm and Me tabs use the same caption; only the tag is unique.
            TAG = "HdSlitOnEquality";
            DisplayName = "Split on Equality";
        }
    }
}
