using System.Collections.Generic;
using WelroNor.CollectionExtensions;
using WelroNor.Common.Filtering.Interfaces;
using WelroNor.Common.Model;
using WelroNor.Repository.Repositories.Interfaces;

namespace WelroNor.Revit.FramingDimensioning.DataAccess.Repositories
{
	/// <summary>The kinds of filter a user can pick; the factory keeps it but never reads it.</summary>
	public class FiltersRepository : IGetRepositoryWithMaybe<DisplayModel<IFilterProvider>>
	{
		#region Methods
		public List<DisplayModel<IFilterProvider>> Get()
		{
			return new List<DisplayModel<IFilterProvider>>();
		}

		public Maybe<DisplayModel<IFilterProvider>> Get(string id)
		{
			return Maybe<DisplayModel<IFilterProvider>>.None();
		}
		#endregion
	}
}
