using Autodesk.Revit.DB;
using WelroNor.Geometry.Extensions;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.MeasureStrategies.Rebar
{
    public static class RebarMeasureHelper
    {
        /// <summary>True when the bar lies in a plane parallel to the view (its plane's normal is along the view normal).</summary>
        public static bool IsRebarParallelInView(Element rebar, XYZ viewNormal)
        {
            var normal = (rebar as Autodesk.Revit.DB.Structure.Rebar)?.Normal ?? (rebar as Autodesk.Revit.DB.Structure.RebarInSystem)?.Normal;
            return normal != null && normal.IsParallel(viewNormal);
        }
    }
}
