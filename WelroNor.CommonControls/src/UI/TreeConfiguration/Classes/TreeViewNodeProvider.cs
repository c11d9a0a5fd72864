/*
 * Describes one node of a settings tree and the tabs it shows. Caption, tag and tabs are fixed at
 * construction, while the icon, data and visibility can be set later.
 */
using System.Collections.ObjectModel;
using WelroNor.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace WelroNor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>One node of a settings tree: caption, tag, icon, the settings it shows and its tabs.</summary>
    public class TreeViewNodeProvider
    {
        public TreeViewNodeProvider(string displayName, ObservableCollection<ITreeViewTabProvider> tabsProvider, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string DisplayName { get; }

        public string TAG { get; }

        /// <summary>
        /// The collection passed in is kept as it is, not copied, so later changes to it show in
        /// the node.
        /// </summary>
        public ObservableCollection<ITreeViewTabProvider> TabsProvider { get; }

        /// <summary>
        /// Empty by default, so no icon resource is named.
        /// </summary>
        public string ImageResourceName { get; set; } = "";

        public object Data { get; set; }

        /// <summary>
        /// Nodes start visible.
        /// </summary>
        public bool IsVisible { get; set; } = true;
    }
}
