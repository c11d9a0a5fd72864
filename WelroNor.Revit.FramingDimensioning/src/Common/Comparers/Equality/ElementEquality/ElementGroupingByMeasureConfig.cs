using System.Collections.Generic;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.DTOs;

namespace WelroNor.Revit.FramingDimensioning.Common.Comparers.Equality.ElementEquality
{
    /// <summary>Groups elements by their group id (category); every category keeps its own group, configured or not.</summary>
    public class ElementGroupingByMeasureConfig : IEqualityComparer<ElementGroupingModel>
    {
        public ElementGroupingByMeasureConfig(IEnumerable<int> ruleCategories)
        {
        }

        public bool Equals(ElementGroupingModel x, ElementGroupingModel y)
        {
            return x.GroupId == y.GroupId;
        }

        public int GetHashCode(ElementGroupingModel model)
        {
            return model.GroupId;
        }
    }
}
