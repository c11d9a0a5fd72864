/*
 * Lists the document's rebar tag types as display models keyed by unique id, adds a none entry,
 * and resolves an id back to its FamilySymbol. The dictionary is built on first use from the
 * document the provider returns and is then reused, so tag types added afterward are not seen.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.CollectionExtensions;
using WelroNor.Common.ValueProviders.Interfaces;
using WelroNor.Common.Model;
using WelroNor.Repository.Repositories.Interfaces;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.DataRepositories;

namespace WelroNor.Revit.FramingDimensioning.DataAccess.Repositories
{
	public class TagTypesRepository : IDimensionTypesRepository
	{
		#region Variables
		readonly IProvider<Document> _documentProvider;

		IDictionary<string, DisplayModel> _tagTypeModels;

		#endregion

		#region Constructor
		public TagTypesRepository(IProvider<Document> documentProvider)
		{
			_documentProvider = documentProvider;
		}
		#endregion

		#region Methods
		public List<DisplayModel> Get()
		{
			var result = GetTagTypes().Values
								.OrderBy(x => x.Name)
								.ToList();

			var noneModel = DisplayModel.GetNone();
			// The none entry is removed from the sorted list and put back at index 0, so it always
			// comes first whatever its name.
			result.RemoveAll(x => x.Id == noneModel.Id);
			result.Insert(0, noneModel);
			return result;
		}

		public Maybe<DisplayModel> Get(string id)
		{
			var strId = id.ToString();
			if (GetTagTypes().ContainsKey(strId))
			{
				return Maybe<DisplayModel>.Some(GetTagTypes()[strId]);
			}

			return Maybe<DisplayModel>.None();
		}

		private IDictionary<string, DisplayModel> GetTagTypes()
		{
		if (_tagTypeModels == null)
		{
		// Entries are keyed by UniqueId, which GetTagType later passes to GetElement.
		_tagTypeModels = GetRebarTagTypes(_documentProvider.Provide())
				.Select(d => new DisplayModel(d.UniqueId, d.Name))
				.ToDictionary(d => d.Id, d => d);

		var noneModel = DisplayModel.GetNone();
		_tagTypeModels.Add(noneModel.Id, noneModel);
		}
		return _tagTypeModels;
		}

		public FamilySymbol GetTagType(string id)
		{
			var read = Get(id);
			FamilySymbol result = null;
			read.Do(d =>
			{
				result = (FamilySymbol)_documentProvider.Provide().GetElement(d.Id);
			});

			// When the id is not found, the result is the element for the first entry of Get(),
			// which is the none entry.
			return result ?? (FamilySymbol)_documentProvider.Provide().GetElement(Get().First().Id);
		}

		public static IEnumerable<Element> GetRebarTagTypes(Document doc)
		{
			var filter = new ElementMulticategoryFilter(new List<BuiltInCategory> { BuiltInCategory.OST_RebarTags });
			return new FilteredElementCollector(doc).WherePasses(filter).WhereElementIsElementType();
		}
		#endregion
	}
}
