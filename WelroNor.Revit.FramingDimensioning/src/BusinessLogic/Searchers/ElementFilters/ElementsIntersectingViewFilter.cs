/*
 * Tests each measure against the view's plane and asks the provider for the view on every call, so
 * the current view is always used.
 */
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.Common.Filtering.Interfaces;
using WelroNor.Common.ValueProviders.Interfaces;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Searchers.ElementFilters
{
    /// <summary>Passes the measures whose faces lie on both sides of the view's plane (the view cuts the element).</summary>
    public class ElementsIntersectingViewFilter : IFilter<ElementWithFaceMeasure>
    {
        readonly IProvider<View> _viewProvider;

        public ElementsIntersectingViewFilter(IProvider<View> viewProvider)
        {
            _viewProvider = viewProvider;
        }

        public bool PassesFilter(ElementWithFaceMeasure measure)
        {
            var view = _viewProvider.Provide();
            var positions = measure.FacesAlong(view.ViewDirection).Select(f => f.Position).ToList();
            if (positions.Count == 0)
                return false;
            // This is the plane's offset along the unit view direction. Both bounds are strict, so
            // with faces at 2 and 5 a plane at 3 passes but a plane at 5 does not.
            var plane = view.Origin.DotProduct(view.ViewDirection.Normalize());
            return positions.Min() < plane && plane < positions.Max();
        }
    }
}
