/*
 * Wraps a CornerConnectionSettings for a T connection and relabels its two layer groups with
 * T-specific captions and hover image suffixes.
 */
using System.Text;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    public class TConnectionSet
    {
        private CornerConnectionSettings settings = new CornerConnectionSettings();

        public TConnectionSet()
        {

        }
        public CornerConnectionSettings Settings
        { 
            get { return this.settings; }
            set { this.settings = value; }
        }
        public void InitDisplayAttributes()
        {
            // Runs first, so the captions and images assigned below replace any it set on the
            // layer groups.
            Settings.InitDisplayAttributes(false);
            Settings.LConnectionFirstLayerSettings.DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectedWall");
            Settings.LConnectionSecondLayerSettings.DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectedWallSecondLayer");

            Settings.LConnectionFirstLayerSettings.DisplayImage = "T1";
            Settings.LConnectionSecondLayerSettings.DisplayImage = "T2";
        }
    }
}
