/*
 * Configures a tree tab under the PartConnectionSettingsTab tag with images from the
 * Free-End-End-Outer-Inner folder.
 */
using System.Text;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        public FreeEndEndTabProvider()
        {
            base.TAG = "PartConnectionSettingsTab";
            base.DisplayName = Ac.Mui.Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
            BaseImagePath =
                @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Free-End-End-Outer-Inner\";
            // Default images resolve to EndConnectionTree_Tab4_2D.png and
            // EndConnectionTree_Tab4_3D.png in that folder.
            BaseImageName = @"EndConnectionTree_Tab4";

            this.SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
