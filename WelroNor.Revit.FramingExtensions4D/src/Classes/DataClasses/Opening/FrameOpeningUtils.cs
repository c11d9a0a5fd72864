using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.ElementUtils;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    public static class FrameOpeningUtils
    {
        /// <summary>The windows hosted by the frame host, and its doors when includeDoors.</summary>
        public static IEnumerable<Element> GetFrameHostOpenings(FramingHost frameHost, bool includeDoors)
        {
            // && binds tighter than ||, so windows are always kept and doors only when
            // includeDoors is set. ToList runs the query once, at call time.
            return CollectorUtils.GetAllDependantElements(frameHost.ParentHost)
                .Where(x => x.Category?.BuiltInCategory == BuiltInCategory.OST_Windows
                    || includeDoors && x.Category?.BuiltInCategory == BuiltInCategory.OST_Doors).ToList();
        }
    }
}
