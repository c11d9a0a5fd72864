using System.Text.RegularExpressions;
using Autodesk.Revit.DB.Structure;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Mark
{
    public static class StudTypeUtilities
    {
        /// <summary>Localized caption of a stud type, by default its name in words (KingStud gives "King Stud").</summary>
        public static string GetEnumName(StudType st, ConfigurationType ct, StructuralMaterialType mt, string tabTag)
        {
            return FramingLocalizationUtils.GetString("enumStudType" + st, Regex.Replace(st.ToString(), "(?<=[a-z])(?=[A-Z])", " "));
        }
    }
}
