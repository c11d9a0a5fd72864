/*
 * Holds one rule's measurement settings. The constructor gives DimensionType, TagType, Grouping
 * and TextNoteText each a fresh object of its own and sets default sides, so a new instance starts
 * with none of these four null.
 */
using WelroNor.Common.Model;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using WelroNor.WorkshopDrawings.TextNote;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MeasurementDetails
    {
        public MeasurementDetails()
        {
            // The bool flags are left at false, so Measure and the other options start switched
            // off until a caller sets them.
            Initialize();
        }

        public bool Measure { get; set; }

        public MeasureSide MeasurementsSide { get; set; }

        public bool JoinMeasurements { get; set; }

        public bool OnlyMeasureTwoReferencesClosestToStartEnd { get; set; }

        public bool DontAddReferencesFromTotalMeasurements { get; set; }

        public VerticalDirection HorizontalDimensionSide { get; set; }

        public HorizontalDirection VerticalDimensionSide { get; set; }

        public DisplayModel DimensionType { get; set; }

        public TextNoteText TextNoteText { get; set; }

        public GroupingConfiguration Grouping { get; set; }

        public DisplayModel TagType { get; set; }

        private void Initialize()
        {
            DimensionType = new DisplayModel();
            TagType = new DisplayModel();
            MeasurementsSide = MeasureSide.Left;
            // A horizontal dimension is placed above or below its line, hence a VerticalDirection;
            // the default is Bottom.
            HorizontalDimensionSide = VerticalDirection.Bottom;
            // A vertical dimension is placed left or right, hence a HorizontalDirection; the
            // default is Left.
            VerticalDimensionSide = HorizontalDirection.Left;
            Grouping = new GroupingConfiguration();
            TextNoteText = new TextNoteText();
        }
    }
}
