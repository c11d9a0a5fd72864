/*
 * Pairs a vertical and a horizontal SheetDimensions and gives each group a caption and hover image
 * suffixes. Captions are set only by InitDisplayAttributes. A group assigned through a setter
 * keeps whatever it had until that method runs again.
 */
using Ac.Mui;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions
{
    public class SheatingDimensions
    {
        private SheetDimensions vertical = new SheetDimensions();
        private SheetDimensions horizontal = new SheetDimensions();
        public SheatingDimensions()
        { }

        public SheetDimensions Vertical
        { 
            get {return vertical;}
            set { vertical = value; }
        }

        public SheetDimensions Horizontal
        {
            get { return horizontal; }
            set { horizontal = value; }
        }
        public void InitDisplayAttributes(bool isPart)
        {
            Horizontal.DisplayName = Localization.GetString("globalCaptionHorizontalSheating");
            // The sheathing caption is set first and is overwritten when isPart is true, so parts
            // get the plain direction caption.
            if (isPart)
            {
                Horizontal.DisplayName = Localization.GetString("globalCaptionHorizontal");
            }
            // When a group is passed to a tab's MouseEnterCommand, these suffixes pick the image
            // files. The empty secondary suffix restores the tab's default 3D image.
            Horizontal.DisplayImage = "2";
            Horizontal.DisplayImageSecondary = "";

            Vertical.DisplayName = Localization.GetString("globalCaptionVerticalSheating");
            if (isPart)
            {
                Vertical.DisplayName = Localization.GetString("globalCaptionVertical");
            }
            Vertical.DisplayImage = "1";
            Vertical.DisplayImageSecondary = "";

        }
    }
}
