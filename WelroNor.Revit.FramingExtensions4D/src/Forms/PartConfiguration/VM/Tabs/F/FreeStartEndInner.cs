/*
 * Configures a tree tab under the PartConnectionSettingsTab tag with images from the
 * Start-End-Connection-Inner folder.
 */
using System.Text;
using Ac.Mui;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner()
        {
            base.TAG = "PartConnectionSettingsTab";
            base.DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
            this.BaseImagePath = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Inner\";

            // Default images resolve to EndConnectionTree_Tab1_2D.png and
            // EndConnectionTree_Tab1_3D.png in that folder.
            this.BaseImageName = @"EndConnectionTree_Tab1";

            this.SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
