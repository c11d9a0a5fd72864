using System.Collections.ObjectModel;

namespace WelroNor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>Base of the tree windows' view models: the nodes the tree shows, filled by the derived window.</summary>
    public class TreeWindowVM
    {
        public ObservableCollection<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollection<TreeViewNodeProvider>();
    }
}
