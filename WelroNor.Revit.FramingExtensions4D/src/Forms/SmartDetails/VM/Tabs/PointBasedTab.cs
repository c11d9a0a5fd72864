/*
 * Defines the four tabs for point-based smart details, following the same pattern as the
 * line-based tab families. Each constructor sets TAG and the embedded
 * PointTopBottomFacesTree_Tab1_2D_X.png image, and tabs 2 to 4 also set a localized label with the
 * priority number appended. The four tabs share one image and hold no values beyond these
 * inherited members.
 */
using Ac.Mui;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System;
using System.Runtime.InteropServices;


namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
	/// <summary>
	/// The first tab's TAG is the short string "PointBased" and differs from its class name, so
	/// anything that finds this tab by TAG must use that exact string.
	/// </summary>
	public class PointBasedTabProvider : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public PointBasedTabProvider()
		{
			TAG             = "PointBased";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\PointTopBottomFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class PointBasedTab2 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public PointBasedTab2()
		{
			TAG             = "PointBasedTab2";
			// The label is localized once, at construction, and its trailing number comes from a
			// literal, not from the tab's place in any list.
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 2";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\PointTopBottomFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class PointBasedTab3 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public PointBasedTab3()
		{
			TAG             = "PointBasedTab3";
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 3";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\PointTopBottomFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class PointBasedTab4 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public PointBasedTab4()
		{
			TAG             = "PointBasedTab4";
			// With the suffix " 4", this tab closes the point-based set, matching the four-tab
			// count of every line-based family.
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 4";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\PointTopBottomFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}
}
