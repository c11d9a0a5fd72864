/*
 * Immutable bundle for one view: the list of dimension lines to place, plus settings for overall
 * dimensions, with separate flags, dimension types, tags and text notes for the horizontal,
 * vertical and diagonal directions. Values are stored as passed, so the list and the total
 * measurables are shared with the caller.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Base;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using WelroNor.WorkshopDrawings.TextNote;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.DTOs
{
    /// <summary>Every dimension line planned for a view, with the overall (total) dimensions.</summary>
    public class SystemMeasurementInfo
    {
        /// <summary>
        /// No value is checked, so null dimension types or tags pass through unchanged.
        /// </summary>
        public SystemMeasurementInfo(IEnumerable<ElementMeasureBase> totalMeasurables,
            List<MeasurementInfo> measurementInfos,
            bool measureHorizontalTotal,
            bool measureVerticalTotal,
            bool measureDiagonalTotal,
            DimensionType verticalDimensionType,
            DimensionType horizontalDimensionType,
            DimensionType diagonalDimensionType,
            FamilySymbol verticalTagType,
            FamilySymbol horizontalTagType,
            TextNoteText verticalTextNote,
            TextNoteText horizontalTextNote,
            TextNoteGeneralSettings generalTextNoteSettings,
            HorizontalDirection verticalTotalDimensionSide,
            VerticalDirection horizontalTotalDimensionSide)
        {
            TotalMeasurables = totalMeasurables;
            MeasurementInfos = measurementInfos;
            MeasureHorizontalTotal = measureHorizontalTotal;
            MeasureVerticalTotal = measureVerticalTotal;
            MeasureDiagonalTotal = measureDiagonalTotal;
            VerticalDimensionType = verticalDimensionType;
            HorizontalDimensionType = horizontalDimensionType;
            DiagonalDimensionType = diagonalDimensionType;
            VerticalTagType = verticalTagType;
            HorizontalTagType = horizontalTagType;
            VerticalTextNote = verticalTextNote;
            HorizontalTextNote = horizontalTextNote;
            GeneralTextNoteSettings = generalTextNoteSettings;
            VerticalTotalDimensionSide = verticalTotalDimensionSide;
            HorizontalTotalDimensionSide = horizontalTotalDimensionSide;
        }

        /// <summary>
        /// Base-typed, so any measure with right and up directions can take part in the totals.
        /// </summary>
        public IEnumerable<ElementMeasureBase> TotalMeasurables { get; }
        /// <summary>
        /// A mutable list held by reference; changes made by the caller show here.
        /// </summary>
        public List<MeasurementInfo> MeasurementInfos { get; }
        public bool MeasureHorizontalTotal { get; }
        public bool MeasureVerticalTotal { get; }
        /// <summary>
        /// Diagonal totals have their own dimension type but, unlike the others, no tag type, text
        /// note or side here.
        /// </summary>
        public bool MeasureDiagonalTotal { get; }
        public DimensionType VerticalDimensionType { get; }
        public DimensionType HorizontalDimensionType { get; }
        public DimensionType DiagonalDimensionType { get; }
        public FamilySymbol VerticalTagType { get; }
        public FamilySymbol HorizontalTagType { get; }
        public TextNoteText VerticalTextNote { get; }
        public TextNoteText HorizontalTextNote { get; }
        /// <summary>
        /// One set of text note settings serves both vertical and horizontal totals.
        /// </summary>
        public TextNoteGeneralSettings GeneralTextNoteSettings { get; }
        /// <summary>
        /// Left or right: the side for the vertical total dimension.
        /// </summary>
        public HorizontalDirection VerticalTotalDimensionSide { get; }
        /// <summary>
        /// Bottom or top: the side for the horizontal total dimension.
        /// </summary>
        public VerticalDirection HorizontalTotalDimensionSide { get; }
    }
}
