using System.Collections.Generic;
using System.Linq;
using WelroNor.CollectionExtensions;
using WelroNor.Common.Filtering.Interfaces;
using WelroNor.Common.Model;
using WelroNor.Repository.Repositories.Interfaces;

namespace WelroNor.Revit.FramingDimensioning.DataAccess.Repositories
{
	/// <summary>The kinds of filter a user can pick.</summary>
	public class FiltersRepository : IGetRepositoryWithMaybe<DisplayModel<IFilterProvider>>
	{
		readonly List<DisplayModel<IFilterProvider>> _filters = new List<DisplayModel<IFilterProvider>>();

		public List<DisplayModel<IFilterProvider>> Get()
		{
			return _filters.ToList();
		}

		public Maybe<DisplayModel<IFilterProvider>> Get(string id)
		{
			var filter = _filters.FirstOrDefault(f => f.Id == id);
			return filter == null ? Maybe<DisplayModel<IFilterProvider>>.None() : Maybe<DisplayModel<IFilterProvider>>.Some(filter);
		}
	}
}
