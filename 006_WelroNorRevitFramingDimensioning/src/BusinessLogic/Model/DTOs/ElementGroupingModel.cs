using WelroNor.Revit.FramingDimensioning.Common.Model.DTOs;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.DTOs
{
    public class ElementGroupingModel
    {
        public ElementGroupingModel(ElementOrLinkedElement element, int groupId)
        {
            Element = element;
            GroupId = groupId;
        }

        public ElementOrLinkedElement Element { get; }

        public int GroupId { get; }
    }
}
