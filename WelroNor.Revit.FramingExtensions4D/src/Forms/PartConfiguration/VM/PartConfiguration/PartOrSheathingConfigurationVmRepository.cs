using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using WelroNor.Repository.Common;
using WelroNor.Revit.FramingExtensions4D.Classes.Parts.Split.Strategies;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.PartConfiguration
{
    /// <summary>Fills the lookup data the editor needs into loaded part or sheathing configurations.</summary>
    public static class PartOrSheathingConfigurationVmRepository<T>
    {
        /// <summary>Gives the part configurations the division profiles of the current document.</summary>
        public static void FilllConfigurationsDataAfterReadFromDisk(List<DeserializedObjectFromFile<T>> configurations)
        {
            var families = PartSplitCalculationUtils.GetAvailableDivisionProfiles(GLOBAL_SETTINGS.DocumentStatic);
            var profiles = families.Select(x => new SerializedType(x)).ToList();
            profiles.Add(new SerializedType() { TypeName = "-- None --", TypeUID = "-1" });
            foreach (var part in configurations.Select(x => x.Item).OfType<PartConfigurationVM>())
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
