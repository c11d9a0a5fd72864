/*
 * Sets up the tab for side-face detail priority 3 with an identifier, a numbered localized caption
 * and the shared side-face image.
 */
using System;
using Ac.Mui;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

public class PointSideFacesTab3 : MouseMoveChangeImageTabBase
{
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    public static extern bool DeleteObject(IntPtr hObject);

    public PointSideFacesTab3()
    {
        // The TAG string matches the class name; it is written by hand, so a class rename needs a
        // matching edit here.
        TAG = "PointSideFacesTab3";
        DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 3";
        TabInnerImage = @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\PointSideFacesTree_Tab1_2D_X.png";
    }
}
