/*
 * Defines a CNC marking tab for studs, whose tag and caption come from the caller, so one class
 * can back several tabs.
 */
using System.Windows.Controls;
using WelroNor.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class StudsMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public StudsMarkingConfigTabProvider(string tagName, string displayName)
        {
            TAG = tagName;

            // The display name is used as passed, with no localization lookup.
            DisplayName = displayName;

            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // It uses the membrane nailing image, as the CLT panels and details marking tabs also
            // do.
            BaseImageName = "MembraneNailing_Tab";

            SetDefaultImages();
        }
        public void RefreshTabImages(MarkingConfigVM settings)
        {
        }
    }
}
