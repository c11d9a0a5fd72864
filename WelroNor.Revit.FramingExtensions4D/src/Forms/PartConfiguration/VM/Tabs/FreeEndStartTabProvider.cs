/*
 * Configures a tree tab under the PartConnectionSettingsTab tag with images from the
 * Free-End-Outer-Inner folder. Its caption comes from FramingLocalizationUtils rather than Ac.Mui
 * localization.
 */
using System.Text;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class FreeEndStartTabProvider : MouseMoveChangeImageTabBase
    {
        public FreeEndStartTabProvider()
        {
            base.TAG = "PartConnectionSettingsTab";
            base.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFreeEndConnectionSheathing", "");
            BaseImagePath =
                                                                @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Free-End-Outer-Inner\";

            // Default images resolve to EndConnectionTree_Tab3_2D.png and
            // EndConnectionTree_Tab3_3D.png, set after the path because SetDefaultImages reads
            // both.
            BaseImageName =
                                                                @"EndConnectionTree_Tab3";

            this.SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
