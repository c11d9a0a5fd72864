/*
 * Defines the CNC nailing tab, with a fixed tag and a localized caption used both as the tab name
 * and as the group box title.
 */
using System.Windows.Controls;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";

            DisplayName = FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
            // This is the same single-argument lookup as DisplayName, so the group box and the tab
            // always show the same text.
            GroupBoxDisplayName = FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // The image is shared with ExteriorSheatingNailingTab and InteriorSheatingNailingTab.
            BaseImageName = "CNC_Nailing_Tab1";

            SetDefaultImages();
        }
    }
}
