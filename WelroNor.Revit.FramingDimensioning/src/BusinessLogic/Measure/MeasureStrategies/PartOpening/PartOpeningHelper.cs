/*
 * Filters element measures so that only their inner planar faces remain, using FacesAlong
 * positions in each measure's right and up directions.
 */
using System.Collections.Generic;
using System.Linq;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.MeasureStrategies.PartOpening
{
    public class PartOpeningHelper
    {
        /// <summary>New measures keeping only the faces of openings: planar faces lying strictly inside the part's own
        /// extent along their normal. Parts without openings are dropped.</summary>
        public List<ElementWithFaceMeasure> LeaveOnlyOpeningLoopFaceReferences(List<ElementWithFaceMeasure> measures)
        {
            var result = new List<ElementWithFaceMeasure>();
            foreach (var measure in measures)
            {
                var faces = new[] { measure.RightDirection, measure.UpDirection }.SelectMany(d =>
                {
                    var along = measure.FacesAlong(d).ToList();
                    // A direction with no planar face along it adds nothing.
                    if (along.Count == 0)
                        return along.Select(a => a.Face);
                    var min = along.Min(a => a.Position);
                    var max = along.Max(a => a.Position);
                    // For example, positions 0, 0.4, 1.1 and 2 keep the faces at 0.4 and 1.1; the
                    // margin keeps out faces coplanar with an outermost face.
                    return along.Where(a => a.Position > min + 1e-9 && a.Position < max - 1e-9).Select(a => a.Face);
                }).ToList();
                // A measure left with no inner face is not returned, so the result can be shorter
                // than the input.
                if (faces.Count > 0)
                    result.Add(new ElementWithFaceMeasure(measure.Element, faces, measure.RightDirection, measure.UpDirection));
            }
            return result;
        }
    }
}
