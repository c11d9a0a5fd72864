using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.CommonControls.Filtering.Implementations.FiltersBy;
using WelroNor.Revit.FramingDimensioning.Common.Searching.Filters;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>Conditions on a parameter of the element or of its type (e.g. its structural material).</summary>
    public class FilterElementsConfiguration
    {
        public List<FilteringConfiguration> Filters { get; set; } = new List<FilteringConfiguration>();

        public bool IsFilterActive()
        {
            return ActiveFilters().Any();
        }

        /// <summary>Each condition asks the parameter named FilterBy.Name to equal the criterion; they are combined left to right.</summary>
        public bool PassesFilter(Element element)
        {
            return TypesFilterInstance.Combine(ActiveFilters().Select(filter =>
            {
                var value = new ParameterFilterBy(filter.FilterBy.Name, element.Document, false).GetValue(element)
                            ?? new ParameterFilterBy(filter.FilterBy.Name, element.Document, true).GetValue(element);
                return (Convert.ToString(value, CultureInfo.InvariantCulture) == (filter.FilterCriteriaApi ?? filter.FilterCriteria), filter.BooleanOperation);
            }));
        }

        private IEnumerable<FilteringConfiguration> ActiveFilters()
        {
            return Filters.Where(f => !string.IsNullOrEmpty(f.FilterBy?.Name) && !string.IsNullOrEmpty(f.FilterCriteriaApi ?? f.FilterCriteria));
        }
    }
}
