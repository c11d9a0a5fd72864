using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    public static class FrameOpeningUtils
    {
        /// <summary>The windows hosted by the frame host, and its doors when includeDoors.</summary>
        public static IEnumerable<Element> GetFrameHostOpenings(FramingHost frameHost, bool includeDoors)
        {
            return new FilteredElementCollector(frameHost.ParentHost.Document).OfClass(typeof(FamilyInstance))
                .Where(x => (x as FamilyInstance).Host?.Id == frameHost.ParentHost.Id
                    && (x.Category?.BuiltInCategory == BuiltInCategory.OST_Windows
                        || includeDoors && x.Category?.BuiltInCategory == BuiltInCategory.OST_Doors)).ToList();
        }
    }
}
