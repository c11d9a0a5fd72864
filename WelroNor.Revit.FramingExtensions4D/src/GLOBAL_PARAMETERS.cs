using System.IO;
using Autodesk.Revit.DB;
using WelroNor.Utilities.AppDomainUtils;

namespace WelroNor.Revit.FramingExtensions4D
{
    /// <summary>The unit system of the library in use: "Metric"/"M" or "Imperial"/"I".</summary>
    public static partial class GLOBAL_PARAMETERS
    {
        public static string CONF_PREFIX { get; set; } = "Metric";
        public static string CONF_PREFIX_SHORT { get; set; } = "M";
        public static DisplayUnit DUT { get; set; } = DisplayUnit.METRIC;

        /// <summary>Folder of the part split configurations for the library's unit system.</summary>
        public static string GetSplitPartsConfigPath() => GetConfigPath("SplitPartsConfigurations");

        /// <summary>Folder of the sheathing split configurations for the library's unit system.</summary>
        public static string GetSplitSheathingPartsConfigPath() => GetConfigPath("SplitSheathingPartsConfigurations");

        private static string GetConfigPath(string folderName)
        {
            string path = Path.Combine(ApplicationData.GetApplicationData(), folderName, CONF_PREFIX);
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
