using System.IO;
using WelroNor.Utilities.AppDomainUtils;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ConfigurationRepositoryPathUtils
    {
        /// <summary>
        /// The folder all framing tools share under the product's application-data folder. It depends only on
        /// the product name, so it is right before the tool's other folders are set up.
        /// </summary>
        public static string GetFramingToolsMainToolFolder()
        {
            return Path.Combine(ApplicationData.GetApplicationData(), "Framing Tools");
        }
    }
}
