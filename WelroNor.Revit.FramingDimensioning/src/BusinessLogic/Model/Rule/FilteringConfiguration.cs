/*
 * Holds one filter rule's settings: what to filter by, which filter, the criteria text in two
 * forms, and a boolean operation. The constructor sets these up through Initialize.
 */
using WelroNor.Common.Filtering.Model;
using WelroNor.Common.Model;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class FilteringConfiguration
    {
        #region Constructors

        public FilteringConfiguration()
        {
            Initialize();
        }

        #endregion

        #region Members

        public DisplayModel FilterBy { get; set; }

        public DisplayModel Filter { get; set; }

        public string FilterCriteriaApi { get; set; }

        public string FilterCriteria { get; set; }

        public FilterBooleanOperation BooleanOperation { get; set; }

        #endregion

        #region Transformers

        /// <summary>
        /// Public, so callers can reset an existing instance. It leaves FilterCriteriaApi and
        /// BooleanOperation as they are; on a new object these stay null and the enum's default
        /// value.
        /// </summary>
        public void Initialize()
        {
            FilterBy = new DisplayModel();
            Filter = new DisplayModel();
            FilterCriteria = string.Empty;
        }

        #endregion
    }
}
