using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace WelroNor.Revit.Extentions.InsertElements.VirtualGrid.Grouping
{
    public static class RvtGroup
    {
        /// <summary>
        /// The family instances of the space's document that lie in that space and belong to the group named groupID;
        /// an empty list when there are none.
        /// </summary>
        public static List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            Document doc = space.Document;
            return new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(fi => fi.Space != null && fi.Space.Id == space.Id && doc.GetElement(fi.GroupId)?.Name == groupID)
                .ToList();
        }
    }
}
