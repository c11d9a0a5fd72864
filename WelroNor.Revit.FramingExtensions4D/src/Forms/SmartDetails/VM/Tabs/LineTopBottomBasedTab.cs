/*
 * Defines the four top/bottom-face tabs for line-based smart details, each a
 * MouseMoveChangeImageTabBase whose constructor alone sets its inherited TAG and TabInnerImage,
 * and, for tabs 2 to 4, a numbered localized DisplayName. All four load
 * LineBasedTopBottomFacesTree_Tab1_2D_X.png, so they differ only in TAG and label.
 */
using Ac.Mui;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System;
using System.Runtime.InteropServices;


namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
	/// <summary>
	/// This is the unnumbered first tab: it sets no DisplayName, so it keeps what the base class
	/// provides, and its TAG equals its class name.
	/// </summary>
	public class LineTopBottomBasedTab : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineTopBottomBasedTab()
		{
			TAG             = "LineTopBottomBasedTab";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedTopBottomFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class LineTopBottomBasedTab2 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineTopBottomBasedTab2()
		{
			TAG             = "LineTopBottomBasedTab2";
			// The label is the localized labelDetailPriority text plus " 2"; when the lookup
			// returns "Detail Priority", this gives "Detail Priority 2".
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 2";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedTopBottomFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class LineTopBottomBasedTab3 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineTopBottomBasedTab3()
		{
			TAG             = "LineTopBottomBasedTab3";
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 3";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedTopBottomFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class LineTopBottomBasedTab4 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineTopBottomBasedTab4()
		{
			// The TAG and the label suffix must be kept in step by hand, since both hold the
			// literal 4 and nothing links them.
			TAG             = "LineTopBottomBasedTab4";
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 4";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedTopBottomFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}
}
