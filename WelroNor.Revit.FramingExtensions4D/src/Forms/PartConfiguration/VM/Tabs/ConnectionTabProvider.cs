/*
 * Configures a tree tab under the PartConnectionSettingsTab tag that takes its images from the T
 * connection folder.
 */
using System.Text;
using Ac.Mui;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public ConnectionTabProvider()
        {
            base.TAG = "PartConnectionSettingsTab";
            base.DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
            // Path and name must be set before SetDefaultImages, which reads them. The default
            // inner image is this folder plus TConnectionTree_Tab1_2D.png, with the
            // Resources\Images part remapped by host type and steel tool.
            BaseImagePath =
                                                                @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\T\";

            BaseImageName =
                                                                @"TConnectionTree_Tab1";

            this.SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
