/*
 * Holds a display name and two image strings, each starting as an empty string and excluded from
 * XML serialization, plus a helper that raises PropertyChanged for a named property.
 */
using WelroNor.CommonControls.Controls;
using System.Windows;
using System.Windows.Controls;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.View;
using WelroNor.Repository;
using System.ComponentModel;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.View
{
    public class UiGroupCaption: INotifyPropertyChanged
    {
        string displayName = "";
        /// <summary>
        /// XmlIgnore makes XmlSerializer skip this property, so its value is neither written out
        /// nor read back; the same holds for both image properties below.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        string displayImage = "";
        [System.Xml.Serialization.XmlIgnore]
        public string DisplayImage
        {
            get { return displayImage; }
            set { displayImage = value; }
        }

        string displayImageSecondary = "";
        [System.Xml.Serialization.XmlIgnore]
        public string DisplayImageSecondary
        {
            get { return displayImageSecondary; }
            set { displayImageSecondary = value; }
        }




        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        ///
        /// Notify znamena ze sa zmenilo data v objekte / UI
        ///
        protected void OnPropertyChanged(string name)
        {
            // The event is null until a handler is attached, so it is raised only when at least
            // one subscriber exists.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
            else
            {
                // Without a subscriber the call counts as an error; Debug.WriteLine and
                // Debug.Assert run only in builds with DEBUG defined, where the assert then fails.
                System.Diagnostics.Debug.WriteLine("ER: Not binded data!");
                System.Diagnostics.Debug.Assert(false);
            }
        }

        #endregion

    }
}
