/*
 * Configures a tree tab under the PartConnectionSettingsTab tag with images from the
 * Start-End-Connection-Outer folder.
 */
using System.Text;
using Ac.Mui;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter()
        {
            base.TAG = "PartConnectionSettingsTab";
            base.DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
            this.BaseImagePath = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Outer\";

            // Default images resolve to EndConnectionTree_Tab2_2D.png and
            // EndConnectionTree_Tab2_3D.png in that folder.
            this.BaseImageName = @"EndConnectionTree_Tab2";

            this.SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
