/*
 * Builds a per-category cache of parameter filters for smart dimensions when constructed, then
 * answers lookups from it. The constructor runs three stages in order. First it collects built-in
 * parameter filters for each supported category. Next it adds filters built from user-defined
 * shared parameters to every category they list. Last it sorts each list by name and drops entries
 * named like the empty filter. Each stage has its own try block, so a failure keeps what earlier
 * stages cached and the later stages still run.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using WelroNor.CollectionExtensions;
using WelroNor.Common.Filtering.Implementations.Filters;
using WelroNor.Common.Filtering.Implementations.FiltersBy;
using WelroNor.Common.Filtering.Interfaces;
using WelroNor.CommonControls.Filtering.Implementations.FiltersBy;
using WelroNor.ElementExtentions;
using WelroNor.ElementUtils;
using WelroNor.Repository.Repositories.Interfaces;
using WelroNor.Revit.FramingDimensioning.Common.Providers;
using WelroNor.BimCore.Services.ElementFilterProviders;

namespace WelroNor.Revit.FramingDimensioning.DataAccess.Repositories
{
	public partial class SmartDimensionsAvailableParametersProvider : ISmartDimensionsAvailableParameterFilters
	{
		#region Variables
		Document _doc;

		readonly Dictionary<int, List<IFilterBy<Element, Parameter, object>>> _cachedParametersByCategory = new Dictionary<int, List<IFilterBy<Element, Parameter, object>>>();
		public Dictionary<int, List<IFilterBy<Element, Parameter, object>>> CachedParametersByCategory => _cachedParametersByCategory;

		#endregion

		#region Constructor
		public SmartDimensionsAvailableParametersProvider(Document doc, ISharedParameterProvider sharedParameterProvider)
		{
			_doc = doc;

			try
			{
				var documentContainer = new DocumentContainer(new UIApplication(doc.Application));

				foreach (var category in GetSmartDimensionsSupportedCategories())
				{
					// Rebar is the only category collected with instance parameters included, and
					// each category's list is keyed by its integer id.
					CachedParametersByCategory[(int)category] = CollectFrameElementAvailableFilters(documentContainer, new List<BuiltInCategory> { category }, category == BuiltInCategory.OST_Rebar);
				}
			}
			catch
			{

			}


			try
			{
				var userDefFilters = sharedParameterProvider.Provide();
				foreach (var userDefFilter in userDefFilters)
				{
					var param = ElementFilterByFactory.GetParameterFilter(userDefFilter.Parameter, _doc, userDefFilter.IsTypeParameter);
					foreach (var cat in userDefFilter.Categories)
					{
						// Shared parameters are never added to the rebar list, so it holds only
						// what the first stage collected.
						if (cat == (int)BuiltInCategory.OST_Rebar) continue;

						// One filter object is shared by every category list it is added to, and a
						// category missing from the first stage gets a new list.
						if (CachedParametersByCategory.ContainsKey(cat))
						{
							CachedParametersByCategory[cat].Add(param);
							continue;
						}
						CachedParametersByCategory[cat] = new List<IFilterBy<Element, Parameter, object>> { param };
					}
				}
			}
			catch
			{


			}

			try
			{
				var emptyNmae = new EmptyFilterBy<Element, Parameter>().Name;

				// Keys are copied to a list first so the loop never enumerates the dictionary
				// while reassigning its entries.
				foreach (var key in CachedParametersByCategory.Keys.ToList())
				{
					CachedParametersByCategory[key] =
						CachedParametersByCategory[key]
						.OrderBy(x => x.Name)
						.ToList();

					// Removal compares names only, so any filter whose name equals the empty
					// filter's name is dropped too.
					CachedParametersByCategory[key].RemoveAll(x => x.Name == emptyNmae);
				}
			}
			catch
			{

			}

		}

		#endregion


		#region Methods

		public List<IFilterBy<Element, Parameter, object>> Get()
		{
			return new List<IFilterBy<Element, Parameter, object>>();
		}

		public Maybe<IFilterBy<Element, Parameter, object>> Get(string id)
		{
			return Maybe<IFilterBy<Element, Parameter, object>>.None();
		}

		public List<IFilterBy<Element, Parameter, object>> GetForCatagory(int categoryId)
		{
			// A known id returns the cached list itself, so changes a caller makes to it also
			// change the cache, while an unknown id gets a new empty list.
			if (CachedParametersByCategory?.ContainsKey(categoryId) ?? false)
			{
				return CachedParametersByCategory[categoryId];
			}
			return new List<IFilterBy<Element, Parameter, object>>();
		}

		public static List<IFilterBy<Element, Parameter, object>> CollectFrameElementAvailableFilters(
			DocumentContainer docH,
			List<BuiltInCategory> parametersOfElementCategories,
			bool collectInstanceParameters)
		{
			var provider = new AvailableFiltersByParamInfoFromCategoriesProvider(
					docH,
					new CategoryNotTypeElementsFilterProvider(false),
					new EmptyFilter<Element>(),
					collectInstanceParameters);

			return provider.Provide(parametersOfElementCategories);
		}

		private IEnumerable<BuiltInCategory> GetSmartDimensionsSupportedCategories()
		{
			return CategoryUtils.GetAllCategories(_doc)
				.Where(bic =>
				{
					return (int)bic != -2000700 &&
							(int)bic != -2000267 &&
							(int)bic != -2003100 &&
							(int)bic != -2000279;
				})
				.ToList();
		}

		private HashSet<int> GetCategoriesForSharedParameters()
		{
			var result = new HashSet<int>();
			var parameterBindings = SharedParameterUtils.CollectExistingSharedParameterBindigs(_doc);
			foreach (var parameterBinding in parameterBindings)
			{
				var categories = GetCategoriesOfParameterBinding(parameterBinding.BindingType);

				result.UnionWith(categories);
			}

			return result;
		}
		#endregion
	}
}
