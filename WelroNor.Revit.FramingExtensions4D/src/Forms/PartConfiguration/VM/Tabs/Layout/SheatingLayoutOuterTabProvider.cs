/*
 * Defines the outer sheathing layout tab, which shares its tag with the inner layout tab and
 * differs from it in caption and image.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutOuterTabProvider()
        {
            // The tag is the same as SheatingLayoutInnerTabProvider's, so a lookup by tag cannot
            // tell the two apart.
            TAG = "SheathingLayoutTab";

            DisplayName = FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
            BaseImagePath = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            // Tab2 is the outer image; SheatingMarkOuterTabProvider uses it as well.
            BaseImageName = "Sheathing_LayoutTree_Tab2";

            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
