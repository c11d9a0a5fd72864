/*
 * A plain tree tab with only a tag and a caption, and no image handling.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName, string tag)
        {
            base.TAG = tag;
            base.DisplayName = displayName;
        }
    }
}
