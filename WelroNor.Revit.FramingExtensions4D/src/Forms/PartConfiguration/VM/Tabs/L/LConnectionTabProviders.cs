/*
 * Defines four tree tabs for L connections, all under the PartConnectionSettingsTab tag, each
 * pointing at its own image folder and base name. Captions come from Ac.Mui localization keys, and
 * each constructor sets the path and name before SetDefaultImages reads them. The corner and
 * sheathing side in each class name match its folder name. The Tab number in the base name does
 * not follow the order of the classes.
 */
using System.Text;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// Default images resolve to LConnectionTree_Tab4_2D.png and LConnectionTree_Tab4_3D.png in the
    /// Inner-Corner-Outer-Sheating folder.
    /// </summary>
    public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerOuterTabProvider()
        {
            base.TAG = "PartConnectionSettingsTab";
            base.DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating");
            this.BaseImagePath = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Outer-Sheating\";
            this.BaseImageName = @"LConnectionTree_Tab4";

            this.SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
    /// <summary>
    /// Default images resolve to LConnectionTree_Tab2_2D.png and LConnectionTree_Tab2_3D.png in the
    /// Inner-Corner-Inner-Sheating folder.
    /// </summary>
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerInnerTabProvider()
        {
            base.TAG = "PartConnectionSettingsTab";
            base.DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
            this.BaseImagePath = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Inner-Sheating\";
            this.BaseImageName = @"LConnectionTree_Tab2";

            this.SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
    /// <summary>
    /// Default images resolve to LConnectionTree_Tab1_2D.png and LConnectionTree_Tab1_3D.png in the
    /// Outer-Corner-Inner-Sheating folder.
    /// </summary>
    public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LOutterCornerInnerTabProvider()
        {
            base.TAG = "PartConnectionSettingsTab";
            base.DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
            this.BaseImagePath = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Inner-Sheating\";
            this.BaseImageName = @"LConnectionTree_Tab1";

            this.SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }

    /// <summary>
    /// Default images resolve to LConnectionTree_Tab3_2D.png and LConnectionTree_Tab3_3D.png in the
    /// Outer-Corner-Outer-Sheating folder.
    /// </summary>
    public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public LOuterCornerOuterTabProvider()
        {
            base.TAG = "PartConnectionSettingsTab";
            base.DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
            this.BaseImagePath = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Outer-Sheating\";
            this.BaseImageName = @"LConnectionTree_Tab3";

            this.SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
