using System.ComponentModel;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>Visibility of one kind of element in the assembly views.</summary>
    public class VisibilitySettings : ObservableObject
    {
        /// <summary>Handler for this object's own changes; it holds no dependent values to update.</summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
