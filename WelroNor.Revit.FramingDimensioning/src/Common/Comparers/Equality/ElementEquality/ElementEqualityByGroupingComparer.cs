/*
 * Lets sets and GroupBy treat measures as the same when their elements give equal values for every
 * grouping model.
 */
using System.Collections.Generic;
using System.Linq;
using WelroNor.Common.Filtering.Implementations.Comparers;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure;

namespace WelroNor.Revit.FramingDimensioning.Common.Comparers.Equality.ElementEquality
{
    /// <summary>Measures are equal when every grouping value is equal for their elements.</summary>
    public class ElementEqualityByGroupingComparer : IEqualityComparer<ElementWithFaceMeasure>
    {
        readonly List<ElementComparerModel> _models;

        public ElementEqualityByGroupingComparer(IEnumerable<ElementComparerModel> models)
        {
            _models = models.ToList();
        }

        public bool Equals(ElementWithFaceMeasure x, ElementWithFaceMeasure y)
        {
            // The static Equals counts two null values as equal; with no models every pair is
            // equal.
            return _models.All(m => Equals(m.GetValue(x.Element.Instance), m.GetValue(y.Element.Instance)));
        }

        public int GetHashCode(ElementWithFaceMeasure measure)
        {
            // Starts at 17 and adds each value's hash as h*31+hash, with null counting 0, so equal
            // values give equal hashes; with no models every hash is 17.
            return _models.Aggregate(17, (h, m) => h * 31 + (m.GetValue(measure.Element.Instance)?.GetHashCode() ?? 0));
        }
    }
}
