using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>One item kind in the dimensioning priority list; IsSelected is its selection in the list.</summary>
    public class DimensionPriorityItem : ObservableObject
    {
        private bool _isSelected;

        public DimensionableItemType Item { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; OnPropertyChanged(nameof(IsSelected)); }
        }
    }
}
