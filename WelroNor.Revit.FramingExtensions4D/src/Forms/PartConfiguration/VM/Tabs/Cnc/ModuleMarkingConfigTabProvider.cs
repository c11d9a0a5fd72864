/*
 * Defines a CNC marking tab for modules, whose tag and caption come from the caller, so one class
 * can back several tabs.
 */
using System.Windows.Controls;
using WelroNor.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ModuleMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public ModuleMarkingConfigTabProvider(string tagName, string displayName)
        {
            TAG = tagName;

            // The display name is used as passed, with no localization lookup.
            DisplayName = displayName;

            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // This image is shared with the frame, plates and element identification tabs.
            BaseImageName = "CNC_Mark_Tab";

            SetDefaultImages();
        }
        public void RefreshTabImages(MarkingConfigVM settings)
        {
        }
    }
}
