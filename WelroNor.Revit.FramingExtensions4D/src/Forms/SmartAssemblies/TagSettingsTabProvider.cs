/*
 * Adds a Tag Settings tab to the settings tree; it reuses the openings side image, and its
 * constructor sets no inner image.
 */
using WelroNor.CommonControls.UI.TreeConfiguration.Classes;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class TagSettingsTabProvider : TreeViewTabProviderBase
    {
        public TagSettingsTabProvider() : base()
        {
            TAG = "TagSettingsTabProvider";
            DisplayName = "Tag Settings";
            TabOutterImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }

        /// <summary>
        /// Empty, so settings never change this tab's images.
        /// </summary>
        public void RefreshTabImages(DimensioningConfig.SmartAssembliesSettingsVM settings)
        {

        }
    }
}
