using WelroNor.Common.Model;

namespace WelroNor.Revit.FramingDimensioning.Common.Model.DTOs.DisplayModels
{
    /// <summary>The model selected in a chooser.</summary>
    public class SelectionDisplayModel
    {
        public DisplayModel SelectedModel { get; set; }
    }
}
