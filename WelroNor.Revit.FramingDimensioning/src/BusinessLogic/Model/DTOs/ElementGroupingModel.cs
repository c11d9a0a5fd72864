/*
 * Pairs an element with an integer group number, which is the only value exposed.
 */
using WelroNor.Revit.FramingDimensioning.Common.Model.DTOs;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.DTOs
{
    public class ElementGroupingModel
    {
        public ElementGroupingModel(ElementOrLinkedElement element, int groupId)
        {
            GroupId = groupId;
        }

        public int GroupId { get; }
    }
}
