/*
 * Immutable bundle made by MeasureInfoBuilderByMeasureDetails: the direction, side and dimension
 * line to measure on, whether measures join, how elements are told apart, the tab's details and
 * its element view type.
 */
using System.Collections.Generic;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Enumerations;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.Builders
{
    /// <summary>How one tab of a rule measures its elements.</summary>
    public class MeasureInfo
    {
        public MeasureInfo(MeasurementStrategy measurementStrategy, MeasurementJoinStrategy measurementJoinStrategy,
            IEqualityComparer<ElementWithFaceMeasure> elementEqualityComparer, MeasurementDetails measurementDetails,
            ElementViewType elementPositionInView)
        {
            MeasurementStrategy = measurementStrategy;
            MeasurementJoinStrategy = measurementJoinStrategy;
            ElementEqualityComparer = elementEqualityComparer;
            MeasurementDetails = measurementDetails;
            ElementPositionInView = elementPositionInView;
        }

        /// <summary>
        /// Its dimension line is null when the element's up direction lies along neither the view's
        /// right nor its up axis.
        /// </summary>
        public MeasurementStrategy MeasurementStrategy { get; }

        public MeasurementJoinStrategy MeasurementJoinStrategy { get; }

        /// <summary>
        /// Built by the builder from the grouping values selected on the rule.
        /// </summary>
        public IEqualityComparer<ElementWithFaceMeasure> ElementEqualityComparer { get; }

        public MeasurementDetails MeasurementDetails { get; }

        /// <summary>
        /// Copied by the builder from the tab's ViewType.
        /// </summary>
        public ElementViewType ElementPositionInView { get; }
    }
}
