/*
 * Reads the integer ids of the categories a parameter binding covers.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingDimensioning.DataAccess.Repositories
{
	public partial class SmartDimensionsAvailableParametersProvider
	{
		#region Methods
		private IEnumerable<int> GetCategoriesOfParameterBinding(ElementBinding binding)
		{
			// Lazy: the ids are read only when the result is enumerated.
			return binding.Categories.Select(c => c.Id.IntegerValue);
		}
		#endregion
	}
}
