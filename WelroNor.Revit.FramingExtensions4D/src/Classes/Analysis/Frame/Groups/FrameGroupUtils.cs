/*
 * Gathers helpers for frame groups: finding a frame's framing elements, warning about mirrored
 * groups, resolving a group's main instance through the shared frame group info, and listing a
 * group's host objects.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using WelroNor.ElementUtils;
using WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.Create.Persistance;
using WelroNor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups
{
    public static class FrameGroupUtils
    {
        /// <summary>The framing elements of the frame: structural framing hosted by the frame's host.</summary>
        public static IEnumerable<Element> GetElementsFromFrame(WallAndFrames frame, Document doc)
        {
            // Elements with no category are dropped, and the result is built into a list at once.
            return CollectorUtils.GetAllDependantElements(frame.FrameHost.ParentHost)
                .Where(x => x.Category?.BuiltInCategory == BuiltInCategory.OST_StructuralFraming).ToList();
        }

        public static void ShowThisGroupIsMirroredMessage()
        {
            TaskDialog.Show(FramingLocalizationUtils.GetString("globalCaptionWarning", "Warning"),
                FramingLocalizationUtils.GetString("groupIsMirroredMessage", "This group is a mirrored copy. Change the original group instead."));
        }

        /// <summary>The main instance of the group's type: the one its frame group info names, else the oldest instance.</summary>
        public static Group GetOriginalGroup(Group group)
        {
            FrameGroupInfo info = new FrameGroupInfoProvider().GetValue(group);
            // A stored id that no longer finds a Group gives null here.
            Group main = info == null ? null : group.Document.GetElement(info.MainGroupUniqueId) as Group;
            // The type check rejects a stored main group that now has another type, so the
            // fallback is used instead.
            if (main != null && main.TypeId == group.TypeId)
            {
                return main;
            }

            // Falls back to the instance with the lowest ElementId, or null if the type has no
            // instances.
            return group.GroupType.Groups.OrderBy(x => x.Id).FirstOrDefault();
        }

        public static IEnumerable<HostObject> GetHostObjectsInGroup(Group group)
        {
            // Cast throws InvalidCastException if any returned item is not a HostObject.
            return GLOBAL_STATE.GetFrameHostFromElements(GroupUtils.GetAllGroupElements(group)).Cast<HostObject>().ToList();
        }
    }
}
