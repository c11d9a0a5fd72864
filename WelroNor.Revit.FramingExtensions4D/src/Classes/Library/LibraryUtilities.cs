using System.IO;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Library
{
    public static class LibraryUtilities
    {
        /// <summary>The installed library's folder for the unit system: "Imperial" for imperial documents, otherwise "Metric".</summary>
        public static string GetLibraryLocation(DisplayUnit displayUnit, string installedLocation)
        {
            return Path.Combine(installedLocation, displayUnit == DisplayUnit.IMPERIAL ? "Imperial" : "Metric");
        }
    }
}
