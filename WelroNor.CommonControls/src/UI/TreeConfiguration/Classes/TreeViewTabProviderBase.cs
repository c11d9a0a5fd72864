using System.ComponentModel;
using WelroNor.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace WelroNor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>Base of every tab: the values a tree window shows for one page; the preview images, which change
    /// while the window is open, give change notices.</summary>
    public class TreeViewTabProviderBase : ITreeViewTabProvider, INotifyPropertyChanged
    {
        private string _tabInnerImage = "";
        private string _tabOutterImage = "";

        public string TAG { get; set; } = "";

        public string DisplayName { get; set; } = "";

        public string GroupBoxDisplayName { get; set; } = "";

        public string TabInnerImage { get { return _tabInnerImage; } set { _tabInnerImage = value; OnPropertyChanged(nameof(TabInnerImage)); } }

        public string TabOutterImage { get { return _tabOutterImage; } set { _tabOutterImage = value; OnPropertyChanged(nameof(TabOutterImage)); } }

        public object Data { get; set; }

        public bool IsVisible { get; set; } = true;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
