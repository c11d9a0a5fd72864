/*
 * Builds the grouping choices for a category from that category's parameter filters; lookups
 * without a category return nothing.
 */
using System.Collections.Generic;
using System.Linq;
using WelroNor.CollectionExtensions;
using WelroNor.Common.Filtering.Implementations.Comparers;
using WelroNor.Common.Model;
using WelroNor.Repository.Repositories.Interfaces;
using WelroNor.Revit.FramingDimensioning.Common.Providers;

namespace WelroNor.Revit.FramingDimensioning.DataAccess.Repositories
{
	/// <summary>The values dimensions can be grouped by: one per parameter filter of the category.</summary>
	public class MeasureGroupRepository : IGetRepositoryWithCategory<DisplayModel<ElementComparerModel>>
	{
		#region Variables
		readonly ISmartDimensionsAvailableParameterFilters _parametersProvider;

		#endregion

		#region Constructor
		public MeasureGroupRepository(ISmartDimensionsAvailableParameterFilters parametersProvider)
		{
			_parametersProvider = parametersProvider;
		}
		#endregion

		#region Methods
		public List<DisplayModel<ElementComparerModel>> Get()
		{
			// Always a new empty list, since grouping choices exist only per category.
			return new List<DisplayModel<ElementComparerModel>>();
		}

		public Maybe<DisplayModel<ElementComparerModel>> Get(string id)
		{
			return Maybe<DisplayModel<ElementComparerModel>>.None();
		}

		public List<DisplayModel<ElementComparerModel>> GetForCatagory(int categoryId)
		{
			// Each filter becomes one choice, with its name passed as both the first and the
			// second DisplayModel argument, wrapping a new ElementComparerModel; every call makes
			// a fresh list and fresh models.
			return _parametersProvider.GetForCatagory(categoryId)
				.Select(f => new DisplayModel<ElementComparerModel>(f.Name, f.Name, new ElementComparerModel(f)))
				.ToList();
		}
		#endregion
	}
}
