/*
 * Defines the nailers position marking tab, with a fixed tag and a localized caption that falls
 * back to "Position Marking".
 */
using System.Windows.Controls;
using WelroNor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            // The tag "NailersMarkingConfigTab" does not match the class name, so any lookup by
            // tag has to use this exact string.
            TAG = "NailersMarkingConfigTab";

            DisplayName = FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";

            // SetDefaultImages is called after the image path and name are assigned.
            SetDefaultImages();
        }
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
