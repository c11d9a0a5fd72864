/*
 * Implements the grouping-manager contract for virtual grids by handing every group-element lookup
 * straight to RvtGroup.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using WelroNor.Revit.Extentions.InsertElements.Grouping;
using WelroNor.Revit.Extentions.InsertElements.VirtualGrid.Grouping;

namespace WelroNor.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : IGroupingManager

    {
        /// <summary>
        /// Adds no checks or filtering of its own, so any space or group ID reaches RvtGroup
        /// unchanged.
        /// </summary>
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
			return RvtGroup.GetGroupElementsVG(space, groupID);
        }
		
    }
}
