using System.Collections.ObjectModel;

namespace WelroNor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>Base of the tree windows' view models: the nodes the tree shows, filled by the derived window.</summary>
    public class TreeWindowVM
    {
        public TreeWindowVM()
        {
            TreeNodes = new ObservableCollection<TreeViewNodeProvider>();
        }

        public ObservableCollection<TreeViewNodeProvider> TreeNodes { get; }
    }
}
