/*
 * Two tree tabs under the DivisionProfileTab tag use the same folder and image names as the
 * additional opening offset tabs: Tab1 for inner sheathing and Tab2 for outer. Only the tag and
 * caption tell these tabs apart from those.
 */
using System.Text;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileInnerTabProvider()
        {
            base.TAG = "DivisionProfileTab";
            base.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");

            // Set before SetDefaultImages, which reads both the path and the base name.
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
    public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileOuterTabProvider()
        {
            base.TAG = "DivisionProfileTab";
            base.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
            BaseImagePath =
                @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";

            // Default images resolve to Sheathing_LayoutTree_Tab2_2D.png and
            // Sheathing_LayoutTree_Tab2_3D.png, the same files the outer opening offset tab shows.
            BaseImageName =
                            @"Sheathing_LayoutTree_Tab2";

            this.SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }   
}
