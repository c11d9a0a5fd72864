/*
 * Defines a CNC marking tab whose tag and caption come from the caller, so one class can back
 * several tabs under different tags.
 */
using System.Windows.Controls;
using WelroNor.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CltPanelsMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public CltPanelsMarkingConfigTabProvider(string tagName, string displayName)
        {
            // The display name is used as passed; this class does no localization.
            TAG = tagName;

            DisplayName = displayName;

            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // The image is the same one MembraneNailingConfigTab, DetailsMarkingConfigTabProvider
            // and StudsMarkingConfigTabProvider use.
            BaseImageName = "MembraneNailing_Tab";

            SetDefaultImages();
        }

        public void RefreshTabImages(MarkingConfigVM settings)
        {
        }
    }
}
