/*
 * Defines a CNC marking tab for frames, whose tag and caption come from the caller, so one class
 * can back several tabs.
 */
using System.Windows.Controls;
using WelroNor.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class FrameMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public FrameMarkingConfigTabProvider(string tagName, string displayName)
        {
            TAG = tagName;

            // The display name is used as passed, with no localization lookup.
            DisplayName = displayName;

            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // This image is shared with the module, plates and element identification tabs.
            BaseImageName = "CNC_Mark_Tab";

            SetDefaultImages();
        }
        public void RefreshTabImages(MarkingConfigVM settings)
        {
        }
    }
}
