/*
 * Sets up the tab for end-face detail priority 3, differing from the priority 2 tab only in its
 * identifier and caption number.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using System;
using Ac.Mui;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class PointEndFacesTab3 : MouseMoveChangeImageTabBase
{
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    public static extern bool DeleteObject(IntPtr hObject);

    public PointEndFacesTab3()
    {
        // TAG is a literal string, so renaming the class leaves this identifier unchanged.
        TAG = "PointEndFacesTab3";
        DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 3";
        // The pack URI names the same end-face image as priorities 2 and 4, so only the caption
        // tells these tabs apart.
        TabInnerImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\PointEndFacesTree_Tab1_2D_X.png";
    }
}
