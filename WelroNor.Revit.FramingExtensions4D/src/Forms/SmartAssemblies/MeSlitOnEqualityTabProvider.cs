/*
 * Tree tab tagged MeSlitOnEquality, captioned Split on Equality.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider() : base()
        {
            // The Hd and Hm tabs use the same caption; only the tag is unique.
            TAG = "MeSlitOnEquality";
            DisplayName = "Split on Equality";
        }
    }
}
