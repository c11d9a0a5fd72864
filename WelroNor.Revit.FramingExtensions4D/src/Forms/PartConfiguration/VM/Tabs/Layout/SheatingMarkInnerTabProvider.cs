/*
 * Defines the inner sheathing marking tab, which reuses the inner layout caption and image under
 * its own tag.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingMarkInnerTabProvider()
        {
            // "SheatingMarkTab" is spelled without the "h" that the layout tag
            // "SheathingLayoutTab" has, and the outer marking tab shares it.
            TAG = "SheatingMarkTab";

            DisplayName = FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            // Same image as the inner layout tab, so the two tabs look alike.
            BaseImageName = "Sheathing_LayoutTree_Tab1";

            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
