/*
 * Resolves the dimension type for one set of measurement details by passing the id of its
 * DimensionType to a provider that looks types up by string id.
 */
using Autodesk.Revit.DB;
using WelroNor.Common.ValueProviders.Interfaces;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Providers.DimeniosnTypeProviders
{
    /// <summary>The dimension type the measurement details name.</summary>
    public class DimensionTypeProviderByDetails : IValueProvider<MeasurementDetails, DimensionType>
    {
        readonly IValueProvider<string, DimensionType> _dimensionTypeProvider;

        public DimensionTypeProviderByDetails(MeasureRule rule, IValueProvider<string, DimensionType> dimensionTypeProvider)
        {
            _dimensionTypeProvider = dimensionTypeProvider;
        }

        public DimensionType Provide(MeasurementDetails details)
        {
            // Details without a DimensionType send a null id, and the inner provider's answer for
            // that id is returned unchanged.
            return _dimensionTypeProvider.Provide(details.DimensionType?.Id);
        }
    }
}
