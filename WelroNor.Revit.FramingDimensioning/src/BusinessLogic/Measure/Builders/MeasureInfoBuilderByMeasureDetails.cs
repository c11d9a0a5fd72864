using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.Common.Filtering.Implementations.Comparers;
using WelroNor.Common.Model;
using WelroNor.Geometry.Extensions;
using WelroNor.Repository.Repositories.Interfaces;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Factories;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using WelroNor.Revit.FramingDimensioning.Common.Comparers.Equality.ElementEquality;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.Builders
{
    /// <summary>Turns a rule's tab into how its elements are measured.</summary>
    public class MeasureInfoBuilderByMeasureDetails
    {
        readonly IGetRepositoryWithCategory<DisplayModel<ElementComparerModel>> _equalityComparerRepository;

        public MeasureInfoBuilderByMeasureDetails(IGetRepositoryWithCategory<DisplayModel<ElementComparerModel>> equalityComparerRepository)
        {
            _equalityComparerRepository = equalityComparerRepository;
        }

        /// <summary>A tab that measures gives one measure info: across its elements (along their up direction), on the
        /// system's length or width line that runs that way; elements are told apart by the selected grouping values.</summary>
        public IEnumerable<MeasureInfo> Build(ViewMeasurementDetails details, View view, MeasureRule rule, List<DisplayModel> groupingModels,
            Plane viewPlane, XYZ elementRight, XYZ elementUp, XYZ viewRight, XYZ viewUp, Line lengthLine, Line widthLine)
        {
            if (!details.Measure)
                yield break;

            var dimensionLine = elementUp.IsParallel(viewRight) ? lengthLine
                : elementUp.IsParallel(viewUp) ? widthLine : null;
            var available = _equalityComparerRepository.GetForCatagory(
                DefaultMeasureConfigurationFactory.GetCategoryForParametersWhenCategoryInvalid(rule));
            var selectedIds = groupingModels.Where(m => m != null && m.Id != "0" && !string.IsNullOrEmpty(m.Id)).Select(m => m.Id).ToList();
            var comparer = new ElementEqualityByGroupingComparer(available.Where(a => selectedIds.Contains(a.Id)).Select(a => a.Model));

            yield return new MeasureInfo(new MeasurementStrategy(elementUp, details.MeasurementsSide, dimensionLine),
                new MeasurementJoinStrategy(details.JoinMeasurements), comparer, details, details.ViewType);
        }
    }
}
