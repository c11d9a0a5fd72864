/*
 * Defines a CNC marking tab for details, whose tag and caption come from the caller, so one class
 * can back several tabs under different tags.
 */
using System.Windows.Controls;
using WelroNor.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class DetailsMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public DetailsMarkingConfigTabProvider(string tagName, string displayName)
        {
            TAG = tagName;

            // The display name is used as passed; no localization lookup happens here.
            DisplayName = displayName;

            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // It uses the membrane nailing image, as CltPanelsMarkingConfigTabProvider and
            // StudsMarkingConfigTabProvider also do.
            BaseImageName = "MembraneNailing_Tab";

            SetDefaultImages();
        }
        public void RefreshTabImages(MarkingConfigVM settings)
        {
        }
    }
}
