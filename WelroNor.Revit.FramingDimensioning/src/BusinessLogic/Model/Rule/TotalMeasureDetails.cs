/*
 * Keeps settings for the horizontal, vertical and diagonal totals: whether each is drawn and which
 * dimension type it uses. Only the horizontal and vertical totals also get a text note and a
 * placement side.
 */
using WelroNor.Common.Model;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using WelroNor.WorkshopDrawings.TextNote;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>The overall dimensions of the measured system.</summary>
    public class TotalMeasureDetails
    {
        public bool MeasureHorizontalTotal { get; set; }

        public bool MeasureVerticalTotal { get; set; }

        public bool MeasureDiagonalTotal { get; set; }

        public DisplayModel VerticalDimensionType { get; set; } = new DisplayModel();

        public DisplayModel HorizontalDimensionType { get; set; } = new DisplayModel();

        public DisplayModel DiagonalDimensionType { get; set; } = new DisplayModel();

        public TextNoteText VerticalTextNote { get; set; } = new TextNoteText();

        public TextNoteText HorizontalTextNote { get; set; } = new TextNoteText();

        /// <summary>
        /// The vertical total takes a horizontal side and the horizontal total a vertical one, so
        /// each side lies across its dimension line.
        /// </summary>
        public HorizontalDirection VerticalTotalDimensionSide { get; set; }

        public VerticalDirection HorizontalTotalDimensionSide { get; set; }
    }
}
