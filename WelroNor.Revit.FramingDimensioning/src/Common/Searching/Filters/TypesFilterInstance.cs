/*
 * Turns a rule's stored conditions into a pass or fail for one element. Each condition finds its
 * filter-by by name, compares the value as invariant text, and is folded left to right.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.Common.Filtering.Interfaces;
using WelroNor.Common.Filtering.Model;
using WelroNor.CommonControls.Filtering.Implementations.Persistance;

namespace WelroNor.Revit.FramingDimensioning.Common.Searching.Filters
{
    /// <summary>Applies a rule's stored conditions with the filter-bys available for its category; no condition passes everything.</summary>
    public class TypesFilterInstance : IFilter<Element>
    {
        readonly TypesFilter _typesFilter;
        readonly List<IFilterBy<Element, Parameter, object>> _availableFilters;

        public TypesFilterInstance(TypesFilter typesFilter, List<IFilterBy<Element, Parameter, object>> availableFilters)
        {
            _typesFilter = typesFilter;
            _availableFilters = availableFilters;
        }

        public bool PassesFilter(Element element)
        {
            return Combine((_typesFilter?.Items ?? new List<TypesFilterItem>()).Select(item =>
            {
                // A condition whose filter-by name is not available counts as failing, not as
                // skipped.
                var filterBy = _availableFilters.FirstOrDefault(f => f.Name == item.FilterByName);
                return (filterBy != null &&
                        Convert.ToString(filterBy.GetValue(element), CultureInfo.InvariantCulture) == item.Value, item.BooleanOperation);
            }));
        }

        /// <summary>Combines the conditions left to right by their operation; with no conditions it passes.</summary>
        internal static bool Combine(IEnumerable<(bool Passes, FilterBooleanOperation Operation)> conditions)
        {
            // The first condition's own operation is ignored, and later ones join without
            // precedence. Example: A true, then B false with Or, then C false with And gives (true
            // or false) and false, which is false.
            bool? result = null;
            foreach (var (passes, operation) in conditions)
                result = result == null ? passes
                    : operation == FilterBooleanOperation.And ? result.Value && passes : result.Value || passes;
            return result ?? true;
        }
    }
}
