using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.Repository.Common;
using WelroNor.Repository.Configuration;
using WelroNor.Repository.Repositories.Implementations;
using WelroNor.Revit.FramingExtensions4D.Classes.Parts.Split.Strategies;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.PartConfiguration
{
    /// <summary>
    /// Every part or sheathing split configuration saved in its folder, with the lookup data the
    /// editor needs filled in after reading.
    /// </summary>
    public class PartOrSheathingConfigurationVmRepository<T> : GenericRepository<T> where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        public PartOrSheathingConfigurationVmRepository() : base(true)
        {
            FilllConfigurationsDataAfterReadFromDisk(_configurations);
        }

        public override string GetPath()
        {
            return typeof(T) == typeof(SheathingConfigurationVM)
                ? GLOBAL_PARAMETERS.GetSplitSheathingPartsConfigPath()
                : GLOBAL_PARAMETERS.GetSplitPartsConfigPath();
        }

        /// <summary>Gives the part configurations the division profiles of the current document.</summary>
        public static void FilllConfigurationsDataAfterReadFromDisk(List<DeserializedObjectFromFile<T>> configurations)
        {
            var parts = configurations.Select(x => x.Item).OfType<PartConfigurationVM>().ToList();
            if (parts.Count == 0 || GLOBAL_SETTINGS.DocumentStatic == null)
                return;
            var families = PartSplitCalculationUtils.GetAvailableDivisionProfiles(GLOBAL_SETTINGS.DocumentStatic);
            var profiles = families.Select(x => new SerializedType(x)).ToList();
            profiles.Add(new SerializedType() { TypeName = "-- None --", TypeUID = "-1" });
            foreach (var part in parts)
                SetDivisionProfiles(part.SheatingLayoutSettings, profiles);
        }

        /// <summary>Gives both sheathing layers the division profile choices.</summary>
        public static void FillNeededData(List<SerializedType> profiles, List<FamilySymbol> families, SheathingConfigurationVM sh)
        {
            SetDivisionProfiles(sh.SheatingLayoutSettings.InnerSheathing, profiles);
            SetDivisionProfiles(sh.SheatingLayoutSettings.OuterSheathing, profiles);
        }

        /// <summary>The stored profile is matched by unique id to its choice; one the document lacks becomes the "-1" (none) choice.</summary>
        private static void SetDivisionProfiles(SheathingLayerSettings layer, List<SerializedType> profiles)
        {
            layer.AvailableDivisionProfiles = profiles;
            layer.DivisionProfile = profiles.FirstOrDefault(p => p.TypeUID == layer.DivisionProfile?.TypeUID)
                ?? profiles.FirstOrDefault(p => p.TypeUID == "-1");
        }
    }
}
