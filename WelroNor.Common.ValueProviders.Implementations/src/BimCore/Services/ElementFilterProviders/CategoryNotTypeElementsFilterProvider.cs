using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace WelroNor.BimCore.Services.ElementFilterProviders
{
    /// <summary>Gives the filter of the elements of some categories (or, inverted, of every other category).</summary>
    public class CategoryNotTypeElementsFilterProvider
    {
        readonly bool _inverted;

        public CategoryNotTypeElementsFilterProvider(bool inverted)
        {
            _inverted = inverted;
        }

        public ElementFilter Provide(ICollection<BuiltInCategory> categories)
        {
            return new ElementMulticategoryFilter(categories, _inverted);
        }
    }
}
