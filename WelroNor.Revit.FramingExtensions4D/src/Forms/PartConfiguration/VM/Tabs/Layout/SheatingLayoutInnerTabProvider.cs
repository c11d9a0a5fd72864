/*
 * Defines the inner sheathing layout tab, which shares its tag with the outer layout tab and
 * differs from it in caption and image.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutInnerTabProvider()
        {
            // SheatingLayoutOuterTabProvider uses this same tag, so the tag alone does not tell
            // inner from outer.
            TAG = "SheathingLayoutTab";

            DisplayName = FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            // Tab1 is the inner image; SheatingMarkInnerTabProvider uses it as well.
            BaseImageName = "Sheathing_LayoutTree_Tab1";

            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
