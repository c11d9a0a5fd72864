/*
 * Creates groups from element ids and lists a group's member elements.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace WelroNor.ElementUtils
{
    public static class GroupUtils
    {
        public static Group NewGroup(Document doc, ICollection<ElementId> elementIds)
        {
            return doc.Create.NewGroup(elementIds);
        }

        public static List<Element> GetAllGroupElements(Group group)
        {
            // Member ids that no longer resolve to an element are dropped rather than returned as
            // null.
            return group.GetMemberIds().Select(id => group.Document.GetElement(id)).Where(e => e != null).ToList();
        }
    }
}
