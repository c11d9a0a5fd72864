/*
 * Holds one template file path for a configuration list, lets the user pick a file through a
 * browse command that keeps the chosen path only if the optional validator accepts it, and raises
 * change notifications so bound views refresh.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Xml.Serialization;
using WelroNor.Revit.FramingExtensions4D.Properties;
using WelroNor.Revit.WPFStyles.Base;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{


    public class ConfigureRevitTemplateFilesConfigItem : INotifyPropertyChanged
    {
        private string _fullPath = "";
        /// <summary>
        /// Null until SetPathValidator is called; while null, any path the dialog returns is
        /// accepted.
        /// </summary>
        private Func<string, bool> _validator;
        private ICommand _browse;


        public string FullPath
        {
            get { return _fullPath; }
            set
            {
                _fullPath = value;
                OnPropertyChanged();
            }
        }

        public bool IsSelected { get; set; }


        /// <summary>
        /// XmlIgnore on Title and Browse means XML serialization keeps only the path and selection
        /// state.
        /// </summary>
        [XmlIgnore] 
        public string Title { get; set; }

        [XmlIgnore]
        public ICommand Browse
        {
            get
            {
                // Built on first access and then reused; assigning null through the setter makes
                // the next get build a new one.
                if (_browse == null)
                {
                    _browse = new RelayCommandWithRS(
                        param => BrowseForFile(),
                        param => true);
                }

                return _browse;
            }
            set { _browse = value; }
        }

        private void BrowseForFile()
        {
            // Any exception from the dialog or the validator is swallowed, leaving FullPath
            // unchanged.
            try
            {
                string result = FileDialogUtils.BrowseForFile(FullPath);
                // A null result means no file was chosen, so the current path stays.
                if (result != null)
                {
                    if (_validator != null)
                    {
                        // A rejected path is dropped without notice, keeping the previous value.
                        if (_validator(result))
                        {
                            FullPath = result;
                        }
                    }
                    else
                    {
                        FullPath = result;
                    }
                }
            }
            catch
            {
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            // CallerMemberName supplies the caller's name, so FullPath's setter raises the event
            // for "FullPath".
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }


        public void SetPathValidator(Func<string, bool> validator)
        {
            _validator = validator;
        }
    }
}
