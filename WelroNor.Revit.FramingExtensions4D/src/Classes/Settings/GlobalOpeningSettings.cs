using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Settings
{
    public static class GlobalOpeningSettings
    {
        /// <summary>The categories of the elements the framing treats as openings.</summary>
        public static IEnumerable<BuiltInCategory> FramingOpeningCategories { get; } =
            new[] { BuiltInCategory.OST_Windows, BuiltInCategory.OST_Doors };
    }
}
