/*
 * Opens a single modeless, topmost split form and restores the last saved sheathing placement
 * direction into it. The form is kept in a static field, so at most one exists across all
 * instances. ShowSpliPartForm refuses to open another while that field is set, and FormClosing
 * clears it so the next call can open a fresh form. Every direction assignment is also copied into
 * a static field, which gives other code the last choice without a reference to a view model.
 */
using System.Text;
using System.Windows;
using System.Windows.Input;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.Model;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using WelroNor.Revit.WPFStyles.Base;
using Prism.Commands;
using System.Xml.Serialization;
using WelroNor.Common.UI;
using WelroNor.Utilities;
using System.ComponentModel;
using WindowsInput;
using System.Windows.Interop;
using Ac.Mui;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SpliSinglePart
{
    public class SplitSingleVM
    {
        /// <summary>
        /// Updated by each set of HorizontalSheatingPlacementDirection, including the set made when
        /// saved settings are loaded.
        /// </summary>
        [XmlIgnore]
        public static HorizontalSheathingDirection LastPickedHorizontalSheatingPlacementDirection;
        private HorizontalSheathingDirection horizontalSheatingPlacementDirection;
        public HorizontalSheathingDirection HorizontalSheatingPlacementDirection
        {
            get { return this.horizontalSheatingPlacementDirection; }
            set
            {
                this.horizontalSheatingPlacementDirection = value;
                SplitSingleVM.LastPickedHorizontalSheatingPlacementDirection = value;
            }
        }
        public SplitSingleVM()
        {
            
        }
        /// <summary>
        /// Each get creates a new command. Its parameter must be the Window to close; any other
        /// object throws on the cast.
        /// </summary>
        [XmlIgnore]
        public ICommand CloseCommand
        {
            get
            {
                return new RelayCommandWithRS((o) =>
                {
                    Window window = (Window)o;
                    window.Close();
                });
            }
        }

        [XmlIgnore]
        public static SpliSinglePartForm modelessSplitForm;
        public bool ShowSpliPartForm()
        {
            if (!IsFormShowing())
            {
                try
                {
                    // A missing file, an unreadable file or a failed deserialize is swallowed and
                    // leaves the current direction unchanged.
                    object xml = WelroNor.Utilities.AppDomainUtils.ApplicationData.DeserializeXml(typeof(SplitSingleVM), "SplitSingleWindowDataSettings.xml");
                    SplitSingleVM pageSettings = xml as SplitSingleVM;
                    if (pageSettings != null)
                    {
                        this.HorizontalSheatingPlacementDirection = pageSettings.HorizontalSheatingPlacementDirection;
                    }
                }
                catch { }
                modelessSplitForm = new SpliSinglePartForm();

                modelessSplitForm.DataContext = this;
                modelessSplitForm.Title = Ac.Mui.Localization.GetString("globalMessageSelectPartToSplit");
                RevitOwnerWindowHandler.SetOwner(modelessSplitForm);
                ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(modelessSplitForm, "SplitSingleWindowSettings.xml");

                
                modelessSplitForm.Closing += FormClosing;
                modelessSplitForm.Topmost = true;
                // With ShowActivated false the form appears without taking focus. Show returns at
                // once, so the caller keeps running while the form stays open.
                modelessSplitForm.ShowActivated = false;
                modelessSplitForm.Show();
                return true;
            }
            return false;
        }
        public static bool IsFormShowing()
        {
            return modelessSplitForm != null;
        }
        /// <summary>
        /// Closing the form raises Closing, whose handler clears the static field.
        /// </summary>
        public void Close()
        {
            if (IsFormShowing())
            {
                modelessSplitForm.Close();
            }
        }
        public void FormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Window window = (Window)sender;
                // Cleared before the key simulation, so the form counts as closed even if the
                // simulation throws.
                SplitSingleVM.modelessSplitForm = null;
                // The simulated Escape goes through system input to whichever window holds
                // keyboard focus at that moment. Any failure here is swallowed.
                InputSimulator s = new InputSimulator();
                s.Keyboard.KeyPress(WindowsInput.Native.VirtualKeyCode.ESCAPE);
            }
            catch { }
        }
    }
}
