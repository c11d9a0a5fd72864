/*
 * Keeps one part or sheathing configuration, taken from a PartOrSheathingConfiguration, in an
 * in-memory repository instead of loading it from the configuration folder. The constructor uses T
 * to pick the item and folder, puts that one item in the list, and fills its derived data.
 * InsertToConfigurationsPartOrSheathing only grows the in-memory list.
 * SaveConfigurationWithInstanceLogic marks a config as an instance on the first save and writes it
 * back over its original on a later save.
 */
using System.Collections.Generic;
using System.Linq;
using WelroNor.Repository.Common;
using WelroNor.Repository.Configuration;
using WelroNor.Repository.Configuration.Interfaces;
using WelroNor.Repository.Repositories.Implementations;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using WelroNor.Utilities;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.PartConfiguration
{
    public class ModifySingePartOrSheathingConfigurationVmRepository<T> : GenericRepository<T> where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        /// <summary>
        /// Folder for the chosen configuration kind, set in the constructor; it stays null when T
        /// is neither SheathingConfigurationVM nor PartConfigurationVM.
        /// </summary>
        private readonly string _pathToConfigs;
        public ModifySingePartOrSheathingConfigurationVmRepository(PartOrSheathingConfiguration psc) : base(false)
        {
            T item = null;

            // Only these two types give item and _pathToConfigs a value, and
            // item.ConfigurationName is read right after them.
            if (typeof(T) == typeof(SheathingConfigurationVM))
            {
                item = psc.SheathingConfiguration;
                _pathToConfigs = GLOBAL_PARAMETERS.GetSplitSheathingPartsConfigPath();
            }

            if (typeof(T) == typeof(PartConfigurationVM))
            {
                item = psc.PanelingConfiguration;
                _pathToConfigs = GLOBAL_PARAMETERS.GetSplitPartsConfigPath();
            }


            DefaultConfigInfo = new DefaultConfigurationNameProvider(_pathToConfigs)
            {
                ConfigurationName = item.ConfigurationName
            };

            // The list starts with just the passed item, stored with an empty file path.
            _configurations = new List<DeserializedObjectFromFile<T>>() { new DeserializedObjectFromFile<T>(item, string.Empty) };

            OnDeserializedFillNeededData(item);
        }
        public override bool InsertToConfigurationsPartOrSheathing(T newConfig)
        {
            // A new list is built and swapped in, so code holding the old list keeps the old
            // entries; nothing is written to disk and the result is always true.
            var settingsList = new List<DeserializedObjectFromFile<T>>(_configurations)
            {
                new DeserializedObjectFromFile<T>(newConfig, string.Empty)
            };

            _configurations = settingsList;

            return true;
        }

        public override bool SaveConfigurationWithInstanceLogic(T config, bool plsOnlyInstances = false)
        {
            // If the GUID ends in "Instance", every "Instance" is removed (e.g. "A1Instance"
            // becomes "A1") and that GUID is looked up and overwritten; returns false if no entry
            // matches. Otherwise the suffix is added, unless plsOnlyInstances is set, in which
            // case false is returned.
            if (config.GUID.EndsWith("Instance"))
            {
                string guidOriginal = config.GUID.Replace("Instance", "");
                var foundConfig = Configurations.FirstOrDefault(x => x.Item.GUID == guidOriginal);
                if (foundConfig != null)
                {
                    // The copy keeps the edited values but takes the stored name and GUID, so the
                    // persisted entry keeps its identity without the suffix.
                    var newConfig = config.Copy();
                    newConfig.ConfigurationName = foundConfig.Item.ConfigurationName;
                    newConfig.GUID = foundConfig.Item.GUID;
                    foundConfig.Item = newConfig; 
                    foundConfig.Item.Persist();
                    return true;
                }
            }
            else
            {
                if (!plsOnlyInstances)
                {
                    // This changes the caller's object in place and persists nothing.
                    config.GUID = config.GUID + "Instance";
                    DefaultConfigInfo.ConfigurationName = config.ConfigurationName;
                    return true;
                }
            }
            return false;
        }

        public static void OnDeserializedFillNeededData(T item)
        {
            // Every exception is swallowed, so a failure leaves the item only partly filled and
            // the caller gets no sign of it.
            try
            {
                if (item is PartConfigurationVM pcVM)
                {
                    var settingsList = new List<DeserializedObjectFromFile<T>>()
                    {
                        new DeserializedObjectFromFile<T>((dynamic)pcVM, string.Empty),
                    };

                    PartOrSheathingConfigurationVmRepository<T>.FilllConfigurationsDataAfterReadFromDisk(settingsList);
                }
                if (item is SheathingConfigurationVM sh)
                {
                    var troughShSplitPosibleFamilies = FramingExtensions4D.Classes.Parts.Split.Strategies.PartSplitCalculationUtils.GetAvailableDivisionProfiles(GLOBAL_SETTINGS.DocumentStatic);
                    var profiles = troughShSplitPosibleFamilies
                        .Select(x => new SerializedType(x)).ToList();

                    // An extra "-- None --" choice with UID "-1" is added after the document's
                    // division profiles.
                    profiles.Add(new SerializedType() { TypeName = "-- None --", TypeUID = "-1" });

                    PartOrSheathingConfigurationVmRepository<T>.FillNeededData(profiles, troughShSplitPosibleFamilies, sh);
                }
            }
            catch
            {
                // no drama
            }
        }

        /// <summary>
        /// Returns the folder chosen in the constructor.
        /// </summary>
        public override string GetPath()
        {
            return _pathToConfigs;
        }
    }
}
