using Autodesk.Revit.DB;
using WelroNor.Revit.FramingDimensioning.Common.Model.DTOs;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Providers
{
    /// <summary>An element is in front when the centre of its box lies on the viewer's side of the view's plane.</summary>
    public class ElementIsFrontInViewSmartDimensionsFeature
    {
        readonly View _view;

        public ElementIsFrontInViewSmartDimensionsFeature(View view)
        {
            _view = view;
        }

        public bool IsElementFrontInView(ElementOrLinkedElement element)
        {
            var box = element.Instance.get_BoundingBox(_view);
            if (box == null)
                return false;
            var centre = (box.Min + box.Max) / 2;
            if (element.LinkedInstance != null)
                centre = element.LinkedInstance.GetTotalTransform().OfPoint(centre);
            return (centre - _view.Origin).DotProduct(_view.ViewDirection) > 0;
        }
    }
}
