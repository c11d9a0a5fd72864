using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.ElementUtils;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    public static class FrameCopyMapper
    {
        /// <summary>
        /// Framing elements of a group copy that are still hosted by a host outside the group are moved onto the
        /// copy's host: the one that stands at the same place among the copy's hosts as the old host does in its
        /// own group.
        /// </summary>
        public static void FixFramesInSelectedFrameHost(FramingHost frameHost, List<Element> groupElements)
        {
            List<ElementId> hostIds = GLOBAL_STATE.GetFrameHostFromElements(groupElements).Select(x => x.Id).ToList();
            int index = hostIds.IndexOf(frameHost.ParentHost.Id);

            foreach (FamilyInstance frame in groupElements.OfType<FamilyInstance>()
                .Where(x => x.Category?.BuiltInCategory == BuiltInCategory.OST_StructuralFraming && x.Host != null && !hostIds.Contains(x.Host.Id)))
            {
                Group oldGroup = frame.Host.GetGroup();
                if (oldGroup != null
                    && GLOBAL_STATE.GetFrameHostFromElements(GroupUtils.GetAllGroupElements(oldGroup)).Select(x => x.Id).ToList().IndexOf(frame.Host.Id) == index)
                {
                    frame.Host = frameHost.ParentHost;
                }
            }
        }
    }
}
