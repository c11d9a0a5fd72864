using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Base
{
    /// <summary>Something measured in a view, with its own right and up directions.</summary>
    public abstract class ElementMeasureBase
    {
        protected ElementMeasureBase(XYZ rightDirection, XYZ upDirection)
        {
            RightDirection = rightDirection;
            UpDirection = upDirection;
        }

        public XYZ RightDirection { get; }

        public XYZ UpDirection { get; }
    }
}
