using System.Collections.ObjectModel;
using System.ComponentModel;
using WelroNor.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace WelroNor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>One node of a settings tree: caption, tag, icon, the settings it shows and its tabs.</summary>
    public class TreeViewNodeProvider : INotifyPropertyChanged
    {
        private string _imageResourceName = "";
        private object _data;
        private bool _isVisible = true;

        public TreeViewNodeProvider(string displayName, ObservableCollection<ITreeViewTabProvider> tabsProvider, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string DisplayName { get; }

        public string TAG { get; }

        public ObservableCollection<ITreeViewTabProvider> TabsProvider { get; }

        public string ImageResourceName { get { return _imageResourceName; } set { _imageResourceName = value; OnPropertyChanged(nameof(ImageResourceName)); } }

        public object Data { get { return _data; } set { _data = value; OnPropertyChanged(nameof(Data)); } }

        public bool IsVisible { get { return _isVisible; } set { _isVisible = value; OnPropertyChanged(nameof(IsVisible)); } }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
