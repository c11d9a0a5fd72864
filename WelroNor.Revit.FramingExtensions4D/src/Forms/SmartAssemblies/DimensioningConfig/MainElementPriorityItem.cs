using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>One view face in the main element's priority list and whether it is dimensioned.</summary>
    public class MainElementPriorityItem : ObservableObject
    {
        private bool _isEnabled;

        public MainElementViewFace Face { get; set; }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; OnPropertyChanged(nameof(IsEnabled)); }
        }
    }
}
