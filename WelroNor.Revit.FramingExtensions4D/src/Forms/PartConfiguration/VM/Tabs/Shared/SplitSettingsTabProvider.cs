/*
 * Configures the tree tab under the SplitSettingsTab tag. It reuses the sheathing layout folder
 * and the Sheathing_LayoutTree_Tab2 images shown by the outer sheathing layout tabs.
 */
using System.Text;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    public class SplitSettingsTabProvider: MouseMoveChangeImageTabBase
    {
        public SplitSettingsTabProvider()
        {
            base.TAG = "SplitSettingsTab";
            base.DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");
            BaseImagePath =
                @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";

            // Set before SetDefaultImages, which builds the default 2D and 3D file names from this
            // value.
            BaseImageName =
                @"Sheathing_LayoutTree_Tab2";

            this.SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
