using Autodesk.Revit.DB;

namespace WelroNor.ElementExtentions.StorageClasses.CNC
{
    /// <summary>
    /// CNC data read from frame elements.
    /// </summary>
    public partial class CNCElementCollection
    {
        public const string FM_SortMarkParameterName = "FM_SortMark";

        /// <summary>
        /// The frame module's sort mark: the element's "FM_SortMark" text. When that is missing or empty and
        /// useMarkIfEmpty is set, the element's Mark is given instead; otherwise an empty text.
        /// </summary>
        public static string GetFM_SortMark(Element element, bool useMarkIfEmpty)
        {
            var sortMark = element.LookupParameter(FM_SortMarkParameterName)?.AsString();

            if (string.IsNullOrEmpty(sortMark) && useMarkIfEmpty)
                sortMark = element.get_Parameter(BuiltInParameter.ALL_MODEL_MARK)?.AsString();

            return sortMark ?? "";
        }
    }
}
