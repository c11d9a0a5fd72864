/*
 * Holds the settings a rule shares across all its view tabs: which elements to include, extra
 * filters, grouping, joining and splitting. The object-valued properties start as new empty
 * instances, so they are not null unless set so.
 */
using WelroNor.CommonControls.Filtering.Implementations.Persistance;
using WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Enumerations;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class CommonMeasureDetails
    {
        public bool IncludeIntoTotal { get; set; }

        /// <summary>
        /// Both enum properties default to All, their zero value.
        /// </summary>
        public IncludeElementsForMeasure IncludeElements { get; set; }

        public MeasureFrontBackElements SectionViewAdditionalFilter { get; set; }

        public FilterElementsConfiguration FilterElementsConfig { get; set; } = new FilterElementsConfiguration();

        public TypesFilter Filters { get; set; } = new TypesFilter();

        public GroupingConfiguration GroupingConfig { get; set; } = new GroupingConfiguration();

        public bool JoinMeasures { get; set; }

        public SplitSettings SplitSettings { get; set; } = new SplitSettings();

        public IncludeToMeasureSettings IncludeToMeasureSettings { get; set; } = new IncludeToMeasureSettings();
    }
}
