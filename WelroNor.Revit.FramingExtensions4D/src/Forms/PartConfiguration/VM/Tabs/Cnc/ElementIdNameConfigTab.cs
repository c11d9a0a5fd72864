/*
 * Defines two element identification tabs that differ only in the settings type their
 * RefreshTabImages methods accept.
 */
using System.Windows.Controls;
using WelroNor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// This tab and ElementNamingConfigTab share one tag, caption and image set.
    /// </summary>
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";

            // GetString gets a key and an English fallback text here, unlike the single-argument
            // calls in the layout tabs.
            DisplayName = FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionElementIdentification","Element Identification");
            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // CNC_Mark_Tab is also the image of the frame, module and plates marking tabs.
            BaseImageName = "CNC_Mark_Tab";

            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }

    /// <summary>
    /// This class matches the one above except that RefreshTabImages takes an AdvancedConfigVM, not
    /// a SheathingConfigurationVM.
    /// </summary>
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";

            DisplayName = FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionElementIdentification","Element Identification");
            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";

            SetDefaultImages();
        }
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
