/*
 * Registers a tree-view tab with TAG "StandartCuts" and caption "Standard Cuts", both set after
 * the base constructor runs.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider() : base()
        {
            TAG = "StandartCuts";
            DisplayName = "Standard Cuts";
        }
    }
}
