using Autodesk.Revit.DB;
using WelroNor.Common.ValueProviders.Interfaces;

namespace WelroNor.Common.ValueProviders.Implementations {
/// <summary>
/// The dimension type with the given unique id, or null.
/// </summary>
public class DimensionTypeProvider : IValueProvider<string,DimensionType> {
   private IProvider<Document> _documentProvider;

   public DimensionTypeProvider(IProvider<Document> documentProvider) {
      _documentProvider = documentProvider;
   }

   public DimensionType Provide(string id) {
      return _documentProvider.Provide()?.GetElement(id) as DimensionType;
   }

}
}
