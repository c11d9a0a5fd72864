using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class RebarMeasureRule : MeasureRule
    {
        /// <summary>The rebars to measure, in a new list (the measures are shared by the rules of one run).</summary>
        public List<ElementWithFaceMeasure> ApplySettings(IEnumerable<ElementWithFaceMeasure> rebars, View view)
        {
            return rebars.ToList();
        }
    }
}
