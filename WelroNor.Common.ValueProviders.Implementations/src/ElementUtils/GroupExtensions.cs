using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class GroupExtensions
    {
        /// <summary>The group the element is a member of, or null.</summary>
        public static Group GetGroup(this Element element)
        {
            return element.Document.GetElement(element.GroupId) as Group;
        }

        /// <summary>The other instances of the group's type, without the group itself.</summary>
        public static IEnumerable<Group> GetGroupTypeGroups(this Group group)
        {
            return group.GroupType.Groups.Where(g => g.Id != group.Id).ToList();
        }
    }
}
