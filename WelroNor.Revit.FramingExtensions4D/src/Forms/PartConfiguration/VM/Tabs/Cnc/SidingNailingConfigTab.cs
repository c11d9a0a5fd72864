/*
 * Defines the siding nailing tab, with a fixed tag, a localized caption that falls back to "Siding
 * Nailing", and its own image.
 */
using System.Windows.Controls;
using WelroNor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SidingNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public SidingNailingConfigTab()
        {
            TAG = "SidingNailingConfigTab";

            DisplayName = FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionSidingNailingConfig", "Siding Nailing");
            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // SidingNailing_Tab is used only by this tab within these CNC tabs.
            BaseImageName = "SidingNailing_Tab";

            // SetDefaultImages is called last, after BaseImagePath and BaseImageName are set.
            SetDefaultImages();
        }
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
