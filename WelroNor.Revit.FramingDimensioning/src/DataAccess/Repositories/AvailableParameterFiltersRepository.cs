/*
 * Serves the parameter filters offered per category by forwarding every call to the shared
 * available-parameter provider.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using WelroNor.CollectionExtensions;
using WelroNor.Common.Filtering.Interfaces;
using WelroNor.Repository.Repositories.Interfaces;
using WelroNor.Revit.FramingDimensioning.Common.Providers;

namespace WelroNor.Revit.FramingDimensioning.DataAccess.Repositories
{
	/// <summary>The parameter filters of a category, as a copy of the provider's list.</summary>
	public class AvailableParameterFiltersRepository : IGetRepositoryWithCategory<IFilterBy<Element, Parameter, object>>
	{
		#region Variables
		readonly ISmartDimensionsAvailableParameterFilters _parametersProvider;

		#endregion

		#region Constructor
		public AvailableParameterFiltersRepository(ISmartDimensionsAvailableParameterFilters parametersProvider, Document doc)
		{
			_parametersProvider = parametersProvider;
		}
		#endregion

		#region Methods
		public List<IFilterBy<Element, Parameter, object>> Get()
		{
			// Returned as the provider gives it, without copying here.
			return _parametersProvider.Get();
		}

		public Maybe<IFilterBy<Element, Parameter, object>> Get(string id)
		{
			return _parametersProvider.Get(id);
		}

		public List<IFilterBy<Element, Parameter, object>> GetForCatagory(int categoryId)
		{
			// Copied into a new list so a caller can add or remove entries without changing the
			// provider's list; the filter objects themselves are shared.
			return new List<IFilterBy<Element, Parameter, object>>(_parametersProvider.GetForCatagory(categoryId));
		}
		#endregion
	}
}
