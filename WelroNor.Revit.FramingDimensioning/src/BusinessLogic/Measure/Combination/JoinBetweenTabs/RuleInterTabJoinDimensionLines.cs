/*
 * Merges dimension lines from different tabs of one rule when the rule joins measures: each line
 * either becomes a new entry or adds its elements to the first earlier entry that matches, so the
 * output order follows first appearance.
 */
using System.Collections.Generic;
using System.Linq;
using WelroNor.Geometry.Extensions;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.DTOs;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.Combination.JoinBetweenTabs
{
    /// <summary>When a rule joins its measures, the dimension lines of its tabs that measure the same way (parallel, same side
    /// and dimension type) become one line over all their elements.</summary>
    public class RuleInterTabJoinDimensionLines
    {
        readonly MeasureRule _rule;

        public RuleInterTabJoinDimensionLines(MeasureRule rule)
        {
            _rule = rule;
        }

        public IEnumerable<MeasurementInfo> JoinBetweenRuleTabs(List<MeasurementInfo> infos)
        {
            // When the rule does not join, the same list comes back untouched.
            if (!_rule.CommonDetails.JoinMeasures)
                return infos;

            var result = new List<MeasurementInfo>();
            foreach (var info in infos)
            {
                // Two lines with equal ElementPositionInView never merge, even if all else
                // matches; opposite measure directions still count as parallel.
                var index = info.JoinMeasures ? result.FindIndex(r => r.JoinMeasures
                    && r.ElementPositionInView != info.ElementPositionInView
                    && r.MeasurementStrategy.MeasureDirection.IsParallel(info.MeasurementStrategy.MeasureDirection)
                    && r.MeasurementStrategy.Side == info.MeasurementStrategy.Side
                    && r.DimensionType == info.DimensionType) : -1;
                // The merged entry keeps the earlier line's settings; Distinct drops only a
                // measure object listed twice, as the measure type defines no equality of its own.
                if (index < 0)
                    result.Add(info);
                else
                    result[index] = result[index].WithElements(result[index].Elements.Concat(info.Elements).Distinct().ToList());
            }
            return result;
        }
    }
}
