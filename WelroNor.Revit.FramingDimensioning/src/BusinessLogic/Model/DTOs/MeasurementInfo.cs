/*
 * Immutable description of one dimension line: which measured elements it covers, how it measures
 * them, and the dimension type, tag, text note, sides and rule settings used to place it. Values
 * are set once in the constructor; WithElements is the only way to vary one, by copying every
 * other value into a new instance. RuleInterTabJoinDimensionLines reads the join flag, view type,
 * strategy and dimension type to decide merges.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Measure.Builders;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Measure;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Enumerations;
using WelroNor.WorkshopDrawings.TextNote;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.DTOs
{
    /// <summary>One dimension line to place: the elements it measures and how.</summary>
    public class MeasurementInfo
    {
        /// <summary>
        /// No argument is checked for null; every value is stored as passed, so collections are
        /// shared with the caller, not copied.
        /// </summary>
        public MeasurementInfo(IEnumerable<ElementWithFaceMeasure> elements,
            ElementsSystemMeasure system,
            MeasurementStrategy measurementStrategy,
            MeasurementJoinStrategy measurementJoinStrategy,
            IEqualityComparer<ElementWithFaceMeasure> elementEqualityComparer,
            DimensionType dimensionType,
            SplitSettings splitSettings,
            FamilySymbol tagType,
            TextNoteText textNote,
            TextNoteGeneralSettings generalTextNoteSettings,
            HorizontalDirection verticalDimensionSide,
            VerticalDirection horizontalDimensionSide,
            bool joinMeasures,
            bool includeTotal,
            ElementViewType elementPositionInView,
            bool onlyMeasureTwoReferencesClosestToStartEnd,
            bool dontAddReferencesFromTotalMeasurements,
            IncludeToMeasureSettings includeToMeasureSettings,
            string ruleId,
            int category,
            int groupId)
        {
            Elements = elements;
            System = system;
            MeasurementStrategy = measurementStrategy;
            MeasurementJoinStrategy = measurementJoinStrategy;
            ElementEqualityComparer = elementEqualityComparer;
            DimensionType = dimensionType;
            SplitSettings = splitSettings;
            TagType = tagType;
            TextNote = textNote;
            GeneralTextNoteSettings = generalTextNoteSettings;
            VerticalDimensionSide = verticalDimensionSide;
            HorizontalDimensionSide = horizontalDimensionSide;
            JoinMeasures = joinMeasures;
            IncludeTotal = includeTotal;
            ElementPositionInView = elementPositionInView;
            OnlyMeasureTwoReferencesClosestToStartEnd = onlyMeasureTwoReferencesClosestToStartEnd;
            DontAddReferencesFromTotalMeasurements = dontAddReferencesFromTotalMeasurements;
            IncludeToMeasureSettings = includeToMeasureSettings;
            RuleId = ruleId;
            Category = category;
            GroupId = groupId;
        }

        /// <summary>
        /// May be a lazy sequence; enumerating it again reruns any query behind it.
        /// </summary>
        public IEnumerable<ElementWithFaceMeasure> Elements { get; }
        public ElementsSystemMeasure System { get; }
        /// <summary>
        /// Holds the measure direction, the side, and a dimension line that may be null.
        /// </summary>
        public MeasurementStrategy MeasurementStrategy { get; }
        public MeasurementJoinStrategy MeasurementJoinStrategy { get; }
        /// <summary>
        /// Decides which measures count as the same element; MeasureInfoBuilderByMeasureDetails
        /// builds it from the rule's selected grouping values.
        /// </summary>
        public IEqualityComparer<ElementWithFaceMeasure> ElementEqualityComparer { get; }
        public DimensionType DimensionType { get; }
        public SplitSettings SplitSettings { get; }
        public FamilySymbol TagType { get; }
        public TextNoteText TextNote { get; }
        public TextNoteGeneralSettings GeneralTextNoteSettings { get; }
        /// <summary>
        /// Left or right: the side a vertical dimension line is placed on.
        /// </summary>
        public HorizontalDirection VerticalDimensionSide { get; }
        /// <summary>
        /// Bottom or top: the side a horizontal dimension line is placed on.
        /// </summary>
        public VerticalDirection HorizontalDimensionSide { get; }
        /// <summary>
        /// Checked by the inter-tab join: lines without it are never merged.
        /// </summary>
        public bool JoinMeasures { get; }
        public bool IncludeTotal { get; }
        /// <summary>
        /// Lines merge across tabs only when this value differs between them.
        /// </summary>
        public ElementViewType ElementPositionInView { get; }
        public bool OnlyMeasureTwoReferencesClosestToStartEnd { get; }
        public bool DontAddReferencesFromTotalMeasurements { get; }
        public IncludeToMeasureSettings IncludeToMeasureSettings { get; }
        public string RuleId { get; }
        public int Category { get; }
        public int GroupId { get; }

        /// <summary>The same dimension line over other elements.</summary>
        public MeasurementInfo WithElements(IEnumerable<ElementWithFaceMeasure> elements)
        {
            // Every value except the elements is passed through by reference, so the copy shares
            // its strategy, comparer and settings objects with this instance.
            return new MeasurementInfo(elements, System, MeasurementStrategy, MeasurementJoinStrategy, ElementEqualityComparer,
                DimensionType, SplitSettings, TagType, TextNote, GeneralTextNoteSettings, VerticalDimensionSide,
                HorizontalDimensionSide, JoinMeasures, IncludeTotal, ElementPositionInView,
                OnlyMeasureTwoReferencesClosestToStartEnd, DontAddReferencesFromTotalMeasurements,
                IncludeToMeasureSettings, RuleId, Category, GroupId);
        }
    }
}
