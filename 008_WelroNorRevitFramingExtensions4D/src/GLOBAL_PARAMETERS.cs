using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D
{
    /// <summary>The unit system of the library in use: "Metric"/"M" or "Imperial"/"I".</summary>
    public static partial class GLOBAL_PARAMETERS
    {
        public static string CONF_PREFIX { get; set; } = "Metric";
        public static string CONF_PREFIX_SHORT { get; set; } = "M";
        public static DisplayUnit DUT { get; set; } = DisplayUnit.METRIC;
    }
}
