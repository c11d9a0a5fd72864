/*
 * Two tree tabs under the AdditionalOpeningOffsetTab tag share the sheathing layout image folder.
 * They differ only in caption and image set: the inner tab uses the Sheathing_LayoutTree_Tab1
 * images and the outer tab the Sheathing_LayoutTree_Tab2 images.
 */
using System.Text;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetInnerTabProvider()
        {
            base.TAG = "AdditionalOpeningOffsetTab";
            base.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
            // The folder sits under Resources\Images, so GetBaseImagePath remaps it for floor
            // hosts and steel tools like the other sheathing tabs.
            BaseImagePath =
                @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";

            BaseImageName =
                @"Sheathing_LayoutTree_Tab1";

            this.SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetOutterTabProvider()
        {
            base.TAG = "AdditionalOpeningOffsetTab";
            base.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
            BaseImagePath =
                @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";

            // Default images resolve to Sheathing_LayoutTree_Tab2_2D.png and
            // Sheathing_LayoutTree_Tab2_3D.png in the shared folder.
            BaseImageName =
                            @"Sheathing_LayoutTree_Tab2";

            this.SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
