using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.ElementUtils;
using WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.Create.Persistance;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Analysis.Frame.Groups.GroupUpdater
{
    /// <summary>What a group was before it is taken apart and rebuilt.</summary>
    public class GroupState
    {
        public GroupState(Group group)
        {
            // The ids are copied into a new list, so trimming it later leaves the group untouched.
            OriginalElementsInGroup = group.GetMemberIds().ToList();
            Location = new GroupLocation(group);
            Group originalGroup = FrameGroupUtils.GetOriginalGroup(group);
            // False also when no original group can be found.
            WasOriginalMainGroup = originalGroup != null && originalGroup.Id == group.Id;
            GroupInfo = new FrameGroupInfoProvider().GetValue(group);
            SameGroupTypeGroups = group.GetGroupTypeGroups().ToList();
            OriginalGroupType = group.GroupType;
            // Read now because the old type may be deleted before the new type is given this name.
            OriginalGroupTypeName = OriginalGroupType.Name;
        }

        public List<ElementId> OriginalElementsInGroup { get; }
        public GroupLocation Location { get; }
        public bool WasOriginalMainGroup { get; }
        public FrameGroupInfo GroupInfo { get; }
        /// <summary>The other instances of the group's type.</summary>
        public List<Group> SameGroupTypeGroups { get; }
        public GroupType OriginalGroupType { get; }
        public string OriginalGroupTypeName { get; }
    }
}
