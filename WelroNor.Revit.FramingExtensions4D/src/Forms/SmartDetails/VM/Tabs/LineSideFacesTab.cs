/*
 * Defines twelve tab view models for the smart-details form, in three families of four: line end
 * faces, line vertical side faces and line side faces. Each class derives from
 * MouseMoveChangeImageTabBase, and its constructor does all of its work by writing inherited
 * members. It sets TAG as a string identifier and TabInnerImage as a pack URI to an embedded PNG.
 * Tabs 2 to 4 of each family also set DisplayName from a localized priority label plus the tab's
 * number. All four tabs of a family point at the same image, so they differ only in TAG and
 * DisplayName, and no state is shared between instances.
 */
using Ac.Mui;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System;
using System.Runtime.InteropServices;


namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    /// <summary>
    /// This is the first end-faces tab, and unlike tabs 2 to 4 it sets no DisplayName, so it keeps
    /// whatever DisplayName the base class gives it.
    /// </summary>
    public class LineEndFacesTab : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineEndFacesTab()
		{
			// TAG is an identifier string that this code never shows to the user; here it equals
			// the class name, but that is not true of every tab in this namespace, so look tabs up
			// by the string itself.
			TAG             = "LineEndFacesTab";
			// This pack URI resolves to a resource compiled into the
			// WelroNor.Revit.FramingExtensions4D assembly. The path must match the resource's
			// project path and build action, or the image fails to load at run time.
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedEndFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	/// <summary>
	/// This is the second end-faces tab; it loads the same image as LineEndFacesTab and is told
	/// apart only by its TAG and DisplayName.
	/// </summary>
	public class LineEndFacesTab2 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineEndFacesTab2()
		{
			TAG             = "LineEndFacesTab2";
			// The label is built from the localized text for key labelDetailPriority, with "Detail
			// Priority" passed as the second argument, followed by a space and the tab number; if
			// the lookup yields "Detail Priority", the label reads "Detail Priority 2". The number
			// is a literal, so it does not follow the tab's position anywhere.
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 2";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedEndFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class LineEndFacesTab3 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineEndFacesTab3()
		{
			TAG             = "LineEndFacesTab3";
			// This uses the same label scheme as tab 2, with the literal suffix " 3" kept in step
			// with the "3" at the end of TAG.
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 3";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedEndFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class LineEndFacesTab4 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineEndFacesTab4()
		{
			TAG             = "LineEndFacesTab4";
			// Here the suffix " 4" gives the last priority label in the end-faces family.
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 4";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedEndFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


    /// <summary>
    /// The vertical-side-faces family starts here and is built the same way as the end-faces
    /// family, but it points at LineBasedVerticalSideFaces_Tab1_2D_X.png. Its unnumbered first tab
    /// again sets no DisplayName.
    /// </summary>
    public class LineVerticalSideFacesTab : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineVerticalSideFacesTab()
        {
            TAG = "LineVerticalSideFacesTab";
            TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedVerticalSideFaces_Tab1_2D_X.png";
        }

        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
        }
    }


    public class LineVerticalSideFacesTab2 : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineVerticalSideFacesTab2()
        {
            TAG = "LineVerticalSideFacesTab2";
            // Localization.GetString runs only in the constructor, so the label is fixed in
            // whatever language applies when the tab is created and is not read again by this
            // class.
            DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 2";
            TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedVerticalSideFaces_Tab1_2D_X.png";
        }

        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
        }
    }


    public class LineVerticalSideFacesTab3 : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineVerticalSideFacesTab3()
        {
            TAG = "LineVerticalSideFacesTab3";
            DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 3";
            TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedVerticalSideFaces_Tab1_2D_X.png";
        }

        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
        }
    }


    public class LineVerticalSideFacesTab4 : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineVerticalSideFacesTab4()
        {
            TAG = "LineVerticalSideFacesTab4";
            // This is the fourth and last numbered priority for vertical side faces; every family
            // shown repeats this same four-tab pattern.
            DisplayName = Localization.GetString("labelDetailPriority", "Detail Priority") + " 4";
            TabInnerImage = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedVerticalSideFaces_Tab1_2D_X.png";
        }

        public void RefreshTabImages(SmartDetailsConfiguration settings)
        {
        }
    }


    /// <summary>
    /// This is the first side-faces tab; despite the Provider suffix in its name, it derives from
    /// the same base and sets the same members as its siblings.
    /// </summary>
    public class LineSideFacesTabProvider : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineSideFacesTabProvider()
		{
			// TAG here is "LineSideFacesTab" rather than the class name, so the sibling TAGs
			// LineSideFacesTab2 to LineSideFacesTab4 extend this string, not the class name.
			TAG             = "LineSideFacesTab";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedSideFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class LineSideFacesTab2 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineSideFacesTab2()
		{
			TAG             = "LineSideFacesTab2";
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 2";
			// The side-faces tabs all load LineBasedSideFacesTree_Tab1_2D_X.png, so changing the
			// image for one priority means changing that tab's path alone.
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedSideFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class LineSideFacesTab3 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineSideFacesTab3()
		{
			TAG             = "LineSideFacesTab3";
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 3";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedSideFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}


	public class LineSideFacesTab4 : MouseMoveChangeImageTabBase
	{
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(IntPtr hObject);

		public LineSideFacesTab4()
		{
			TAG             = "LineSideFacesTab4";
			// Both TAG and this label carry a literal 4, and nothing checks that they agree, so
			// renumbering a tab means editing both.
			DisplayName     = Localization.GetString("labelDetailPriority", "Detail Priority") + " 4";
			TabInnerImage   = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\LineBasedSideFacesTree_Tab1_2D_X.png";
		}

		public void RefreshTabImages(SmartDetailsConfiguration settings)
		{
		}
	}
}
