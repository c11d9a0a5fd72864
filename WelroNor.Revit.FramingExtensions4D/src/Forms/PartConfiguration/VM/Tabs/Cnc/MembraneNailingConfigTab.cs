/*
 * Defines the membrane nailing tab, with a fixed tag, a localized caption that has an English
 * fallback, and its own image set.
 */
using System.Windows.Controls;
using WelroNor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";

            DisplayName = FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionMembraneNailing","Membrane Nailing");
            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // This image name is also used by the CLT panels, details and studs marking tabs.
            BaseImageName = "MembraneNailing_Tab";

            // SetDefaultImages is called after BaseImagePath and BaseImageName are in place.
            SetDefaultImages();
        }
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
