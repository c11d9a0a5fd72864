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
            bool? result = null;
            foreach (var item in _typesFilter?.Items ?? new List<TypesFilterItem>())
            {
                var filterBy = _availableFilters.FirstOrDefault(f => f.Name == item.FilterByName);
                var passes = filterBy != null &&
                             Convert.ToString(filterBy.GetValue(element), CultureInfo.InvariantCulture) == item.Value;
                result = result == null ? passes
                    : item.BooleanOperation == FilterBooleanOperation.And ? result.Value && passes : result.Value || passes;
            }
            return result ?? true;
        }
    }
}
