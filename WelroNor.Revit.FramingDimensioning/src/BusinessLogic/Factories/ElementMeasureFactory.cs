/*
 * Builds an element measure from a helper bundle, asking the helper's face provider for the
 * element's faces at creation time.
 */
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure;
using WelroNor.Revit.FramingDimensioning.Common.Factories;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Factories
{
    public class ElementMeasureFactory : IFactory<ElementWithFaceMeasure, ElementMeasureFactoryHelper>
    {
        public ElementWithFaceMeasure Create(ElementMeasureFactoryHelper helper)
        {
            // The face provider is called on every Create and is not cached here.
            return new ElementWithFaceMeasure(helper.Element, helper.FacesProvider(helper.Element),
                helper.RightDirection, helper.UpDirection);
        }
    }
}
