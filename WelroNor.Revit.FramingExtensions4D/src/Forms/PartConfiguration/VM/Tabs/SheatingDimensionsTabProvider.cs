/*
 * Configures the sheathing dimensions tree tab, whose TAG and image base name are the same string,
 * with images from the SheatingDimensions folder.
 */
using System.Text;
using Ac.Mui;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingDimensionsTabProvider()
        {
            base.TAG = "SheathingDimensionsTree_Tab1";
            base.DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
            this.BaseImagePath = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheatingDimensions\";
            this.BaseImageName = @"SheathingDimensionsTree_Tab1";

            // Builds SheathingDimensionsTree_Tab1_2D.png and SheathingDimensionsTree_Tab1_3D.png
            // from the path and name set above.
            this.SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
