using System.ComponentModel;
using WelroNor.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace WelroNor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>Base of every tab: the values a tree window shows for one page, with change notices.</summary>
    public class TreeViewTabProviderBase : ITreeViewTabProvider, INotifyPropertyChanged
    {
        private string _tag = "";
        private string _displayName = "";
        private string _groupBoxDisplayName = "";
        private string _tabInnerImage = "";
        private string _tabOutterImage = "";
        private object _data;
        private bool _isVisible = true;

        public TreeViewTabProviderBase()
        {
        }

        public string TAG { get { return _tag; } set { _tag = value; OnPropertyChanged(nameof(TAG)); } }

        public string DisplayName { get { return _displayName; } set { _displayName = value; OnPropertyChanged(nameof(DisplayName)); } }

        public string GroupBoxDisplayName { get { return _groupBoxDisplayName; } set { _groupBoxDisplayName = value; OnPropertyChanged(nameof(GroupBoxDisplayName)); } }

        public string TabInnerImage { get { return _tabInnerImage; } set { _tabInnerImage = value; OnPropertyChanged(nameof(TabInnerImage)); } }

        public string TabOutterImage { get { return _tabOutterImage; } set { _tabOutterImage = value; OnPropertyChanged(nameof(TabOutterImage)); } }

        public object Data { get { return _data; } set { _data = value; OnPropertyChanged(nameof(Data)); } }

        public bool IsVisible { get { return _isVisible; } set { _isVisible = value; OnPropertyChanged(nameof(IsVisible)); } }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
