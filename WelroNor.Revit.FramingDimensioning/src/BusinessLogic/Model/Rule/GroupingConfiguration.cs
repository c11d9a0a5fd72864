/*
 * Holds three dimension-group selections. The constructor gives each one a display model built
 * from "0" and an empty string, so no entry starts null.
 */
using WelroNor.Common.Model;
using WelroNor.Revit.FramingDimensioning.Common.Model.DTOs.DisplayModels;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class GroupingConfiguration
    {
        #region Properties

        public SelectionDisplayModel[] DimensionGroups { get; set; }

        #endregion

        #region Constructors

        public GroupingConfiguration()
        {
            Initialize();
        }

        #endregion

        #region Transformers

        private void Initialize()
        {
            // The array has exactly three entries after construction, so indexes 0 to 2 are valid.
            // This holds only until a caller replaces DimensionGroups through its public setter.
            DimensionGroups = new[]
            {
                new SelectionDisplayModel { SelectedModel = new DisplayModel("0", string.Empty) },
                new SelectionDisplayModel { SelectedModel = new DisplayModel("0", string.Empty) },
                new SelectionDisplayModel { SelectedModel = new DisplayModel("0", string.Empty) },
            };
        }

        #endregion
    }
}
