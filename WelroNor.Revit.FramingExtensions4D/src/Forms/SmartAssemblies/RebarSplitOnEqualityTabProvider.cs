/*
 * Registers a tree-view tab keyed by TAG "RebarSplitOnEquality", whose DisplayName caption differs
 * from the key: "Split on Equality".
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class RebarSplitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public RebarSplitOnEqualityTabProvider() : base()
        {
            TAG = "RebarSplitOnEquality";
            DisplayName = "Split on Equality";
        }
    }
}
