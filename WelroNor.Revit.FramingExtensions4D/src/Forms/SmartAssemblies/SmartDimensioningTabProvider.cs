/*
 * Registers a tree-view tab keyed "SmartDimensioning" and captioned "Smart Dimensions"; both are
 * set in the constructor after the base constructor runs.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider() : base()
        {
            TAG = "SmartDimensioning";
            DisplayName = "Smart Dimensions";
        }
    }
}
