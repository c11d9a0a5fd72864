/*
 * Base for view models that tell bound views about property changes. The event is raised only when
 * a handler is attached.
 */
using System.ComponentModel;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI
{
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
