/*
 * Offers the parameter filters that fit a set of categories. It collects the document's non-type
 * elements of those categories that pass the element filter. It gathers parameter names from each
 * element's type and, when asked, from the element itself. It then builds one filter per distinct
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.BimCore.Services.ElementFilterProviders;
using WelroNor.Common.Filtering.Interfaces;
using WelroNor.CommonControls.Filtering.Implementations.FiltersBy;
using WelroNor.ElementExtentions;

namespace WelroNor.Revit.FramingDimensioning.Common.Providers
{
    /// <summary>The parameters elements of some categories can be filtered by: those of their types (and, when asked, their own),
    /// one filter per parameter name.</summary>
    public class AvailableFiltersByParamInfoFromCategoriesProvider
    {
        readonly DocumentContainer _documentContainer;
        readonly CategoryNotTypeElementsFilterProvider _categoryFilterProvider;
        readonly IFilter<Element> _elementFilter;
        readonly bool _collectInstanceParameters;

        public AvailableFiltersByParamInfoFromCategoriesProvider(DocumentContainer documentContainer,
            CategoryNotTypeElementsFilterProvider categoryFilterProvider, IFilter<Element> elementFilter, bool collectInstanceParameters)
        {
            _documentContainer = documentContainer;
            _categoryFilterProvider = categoryFilterProvider;
            _elementFilter = elementFilter;
            _collectInstanceParameters = collectInstanceParameters;
        }

        public List<IFilterBy<Element, Parameter, object>> Provide(List<BuiltInCategory> categories)
        {
            var doc = _documentContainer.Document;
            var elements = new FilteredElementCollector(doc)
                .WherePasses(_categoryFilterProvider.Provide(categories))
                .WhereElementIsNotElementType()
                .Where(_elementFilter.PassesFilter)
                .ToList();

            // An element whose type id finds no element adds no type parameters. The first
            // occurrence of a name wins: within one element a type parameter comes before an
            // instance parameter, but an earlier element's instance parameter beats a later
            // element's type parameter of the same name.
            var parameters = elements
                .SelectMany(e => (doc.GetElement(e.GetTypeId())?.Parameters ?? new ParameterSet()).Select(p => (p.Definition.Name, IsType: true))
                    .Concat(_collectInstanceParameters ? e.Parameters.Select(p => (p.Definition.Name, IsType: false)) : Enumerable.Empty<(string, bool)>()))
                .GroupBy(p => p.Item1)
                .Select(g => g.First());

            // Item1 is the name and Item2 the type flag; the list keeps the order in which names
            // first appeared, and it is empty when no element qualifies.
            return parameters.Select(p => ElementFilterByFactory.GetParameterFilter(p.Item1, doc, p.Item2)).ToList();
        }
    }
}
