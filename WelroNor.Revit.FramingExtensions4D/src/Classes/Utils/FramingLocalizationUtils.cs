using Ac.Mui;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        public static string GetString(string key, string def = "")
        {
            return Localization.GetString(key, def);
        }
    }
}
