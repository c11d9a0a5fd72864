/*
 * Describes one measuring rule: the category or group it targets, its shared settings, its
 * per-view tabs and its text-note settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelroNor.WorkshopDrawings.TextNote;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>What to measure for the elements of one category (or, with Category -1, of the group GroupId).</summary>
    public class MeasureRule
    {
        /// <summary>
        /// Each new instance starts with a fresh Guid unless one is assigned.
        /// </summary>
        public Guid ID { get; set; } = Guid.NewGuid();

        public int Category { get; set; } = -1;

        public int GroupId { get; set; } = -1;

        public bool PartOpenings { get; set; }

        public CommonMeasureDetails CommonDetails { get; set; } = new CommonMeasureDetails();

        public List<ViewMeasurementDetails> MeasureDetails { get; set; } = new List<ViewMeasurementDetails>();

        public TextNoteGeneralSettings GeneralTextNoteSettings { get; set; } = new TextNoteGeneralSettings();

        public bool HasAnyMeasure()
        {
            // False for an empty MeasureDetails list; true once any tab has Measure set.
            return MeasureDetails.Any(m => m.Measure);
        }

        public bool IsPartOpenings()
        {
            return PartOpenings;
        }
    }
}
