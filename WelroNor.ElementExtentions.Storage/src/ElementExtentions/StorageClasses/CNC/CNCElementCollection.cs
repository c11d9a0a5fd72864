using Autodesk.Revit.DB;

namespace WelroNor.ElementExtentions.StorageClasses.CNC
{
    public partial class CNCElementCollection
    {
        /// <summary>
        /// The element's "FM_SortMark" text; when that is empty and useMarkIfEmpty is set, its Mark.
        /// </summary>
        public static string GetFM_SortMark(Element element, bool useMarkIfEmpty)
        {
            var sortMark = element.LookupParameter("FM_SortMark")?.AsString();

            if (string.IsNullOrEmpty(sortMark) && useMarkIfEmpty)
                sortMark = element.get_Parameter(BuiltInParameter.ALL_MODEL_MARK)?.AsString();

            return sortMark ?? "";
        }
    }
}
