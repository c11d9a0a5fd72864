/*
 * Holds a pair of strings, a GUID text and a name, as a view-model item filled either through the
 * two-argument constructor or later through its properties.
 */
using System.ComponentModel;

namespace WelroNor.Revit.FramingExtensions4D.Classes.WorkShop.VM
{
    public class GuidAndName : INotifyPropertyChanged
    {
        private string _GUID;
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string GUID
        {
            get
            {
                return this._GUID;
            }
            set
            {
                this._GUID = value;
            }
        }

        /// <summary>
        /// Leaves both properties null until they are assigned.
        /// </summary>
        public GuidAndName()
        {

        }

        /// <summary>
        /// Stores both arguments without checks, so null or empty strings are kept as given.
        /// </summary>
        public GuidAndName(string guid, string name)
        {
            this._GUID = guid;
            _name = name;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
