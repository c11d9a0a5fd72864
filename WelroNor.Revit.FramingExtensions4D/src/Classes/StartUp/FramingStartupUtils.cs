/*
 * Prepares the shared application state for a framing tool and supplies helpers that commands use
 * around their work. InitalizeAppDomain clears the global cache, switches on framing-specific
 * global flags and sets up ConfigAppDomain with folder, library and user-settings paths. It also
 * picks metric or imperial prefixes from the document's display units and returns the resolved
 * library path. InitAndStartTransaction opens a transaction group and a transaction with framing
 * failure handling and publishes them through GlobalTransaction. CommandEndedActions resets the
 * static state a command left behind, and the remaining methods set optimization flags and build
 * library folder paths from ConfigAppDomain.
 */
using Ac.ProgressBar;
using Ac.Revit.FramingIntegration;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using WelroNor.GeometryAnalyzer.Analyzers;
using WelroNor.Repository;
using WelroNor.Revit.Extentions.InsertElements;
using WelroNor.Revit.Extentions.Utilities;
using WelroNor.Revit.FramingExtensions4D.Classes.Cache;
using WelroNor.Revit.FramingExtensions4D.Classes.Settings;
using WelroNor.Revit.FramingExtensions4D.Classes.WorkShop;
using WelroNor.Revit.FramingExtensions4D.Properties;
using WelroNor.Revit.WPFStyles.Converters.tmp;
using System.IO;
using System.Windows;
using WelroNor.Revit.FramingExtensions4D.Classes.Library;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;
using WelroNor.Utilities;
using WelroNor.Utilities.AppDomainUtils;

namespace  WelroNor.Revit.FramingExtensions4D.Classes.StartUp
{
    public static class FramingStartupUtils
    {
        /// <summary>
        /// Unpacks the tool definitions: folder, help URL, library and display name come from the
        /// current tool, while the version and main display name come from the main tool
        /// definition.
        /// </summary>
        public static string InitalizeAppDomain(Document doc, IFramingToolDefinition currentToolDefinition,
            FramingToolDefinition mainToolDefinition)
        {
           return InitalizeAppDomain(doc, currentToolDefinition.ParentFolderName,currentToolDefinition.ToolFolderName,
                currentToolDefinition.HelpUrl, currentToolDefinition.LibraryLocation,
                currentToolDefinition.DisplayName, mainToolDefinition.VersionMajor, mainToolDefinition.DisplayName);
        }
        
         /// <summary>
         /// Uses Resources.ApplicationData_ProductD6 as the parent folder, and the component name
         /// doubles as the main tool display name.
         /// </summary>
         public static string InitalizeAppDomain(Document doc, string toolFolderName,
            string helpUrl, string installedComponentLibraryLocation, string componentDisplayName,
            int versionMajor)
         {
             return   InitalizeAppDomain(doc,Resources.ApplicationData_ProductD6, toolFolderName, helpUrl,
                 installedComponentLibraryLocation, componentDisplayName, versionMajor, componentDisplayName);
         }

         
        /// <summary>
        /// ConfigAppDomain is initialised and given its component name before
        /// InitUserSpecificFolders reads that name back through GetComponentDisplayName, so these
        /// steps must stay in this order.
        /// </summary>
        public static string InitalizeAppDomain(Document doc, string parentFolderName,string toolFolderName,
            string helpUrl, string installedComponentLibraryLocation, string componentDisplayName,
            int versionMajor, string mainToolDisplayName)
        {
            GlobalCache.CacheManager.Clear();
            UniqueComparer.IsFramingTool = true;
            GLOBAL_SETTINGS.UseFramingDimensioningSystem = true;
            ConfigAppDomain.InitAppDomain(Ac.Mui.Localization.Language, parentFolderName, toolFolderName, helpUrl, componentDisplayName);
            ConfigAppDomain.SetComponentName(componentDisplayName);
            ConfigAppDomain.SetValue("ApplicationData_SubProductD6_HACK",
                Path.Combine(ConfigurationRepositoryPathUtils.GetFramingToolsMainToolFolder(), "Workshop Configurations"));
            
            // The returned path depends on the document's display units. It is stored with a
            // trailing backslash under LibraryPathFull, while the raw installed location is stored
            // under LibraryPath.
            var installedLibrary = LibraryUtilities.GetLibraryLocation(doc.DisplayUnitSystem,
                installedComponentLibraryLocation);

            InitalizeLibraryTypeByMetricImperial(doc);

            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsD6.LibraryPathFull", installedLibrary + "\\");
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsD6.LibraryPath",
                installedComponentLibraryLocation + "\\");

            // The year text is built by prefixing "20", so a versionMajor of 24 gives "2024" in
            // the folder names.
            InitUserSpecificFolders(("20"+versionMajor.ToString()));
            InitUserSpecificFoldersMainTool(("20"+versionMajor.ToString()), mainToolDisplayName);
            new BoolToVisibleOrHidden();
            return installedLibrary;
        }

        /// <summary>
        /// Builds a "&lt;component name&gt; &lt;year&gt; User Settings" folder under application
        /// data, such as "Tool 2024 User Settings", plus a "Window Settings" subfolder, and stores
        /// both paths in ConfigAppDomain.
        /// </summary>
        private static void InitUserSpecificFolders(string  toolsRevitVersionYears)
        {
            string toolDisplayName = ConfigAppDomain.GetComponentDisplayName();
            string userSettingsMainFolderName = toolDisplayName+ " "+ toolsRevitVersionYears+ " User Settings";

            string windowSettingsFolderName = Path.Combine(userSettingsMainFolderName, "Window Settings");
            string windowSettingsFileLocation = ApplicationData.GetApplicationDataAndToolFolder(windowSettingsFolderName);
            string userSettingsFolderLocation =
                ApplicationData.GetApplicationDataAndToolFolder(userSettingsMainFolderName);
            
            // If the versioned folder is missing but an unversioned "<name> User Settings" folder
            // exists, that folder and its subfolders are copied into the new versioned folder so
            // earlier settings carry over. If neither folder exists, nothing is copied.
            if (!InputOutputUtilities.DirectoryExists(userSettingsFolderLocation))
            {
                //look for uset settings folder generated before version number was added to the folder
                var userSettingsFolderLocationWithoutVersion = ApplicationData.GetApplicationDataAndToolFolder(toolDisplayName+ " User Settings");
                if (InputOutputUtilities.DirectoryExists(userSettingsFolderLocationWithoutVersion))
                {
                    //Copy settings from old folder
                    InputOutputUtilities.CreateDirectory(userSettingsFolderLocation);
                    InputOutputUtilities.CopyDirectoryAndSubDirectories(userSettingsFolderLocationWithoutVersion,
                        userSettingsFolderLocation, copySubDirs: true);
                }
            }

            // Both folders are requested again with true after the copy step; the paths stored
            // below are the ones computed at the top.
            ApplicationData.GetApplicationDataAndToolFolder(windowSettingsFolderName, true);

            ApplicationData.GetApplicationDataAndToolFolder(userSettingsMainFolderName, true);
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsD6.SpecialFolderForUserSpecificFiles",
                userSettingsFolderLocation);
            
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsD6.SpecialFolderForUserSpecificFiles.Window",
                windowSettingsFileLocation);
        }
        
        /// <summary>
        /// Uses the same naming scheme as InitUserSpecificFolders but with the main tool's display
        /// name and without the migration from an unversioned folder, and stores the path under the
        /// MainTool key.
        /// </summary>
        private static void InitUserSpecificFoldersMainTool(string toolsRevitVersionYears, string mainToolComponentDisplayName)
        {
            
            string userSettingsMainFolderName = mainToolComponentDisplayName+ " "+ toolsRevitVersionYears+ " User Settings";
            string mainUserSettingsFolderLocation =
                ApplicationData.GetApplicationDataAndToolFolder(userSettingsMainFolderName);

            ApplicationData.GetApplicationDataAndToolFolder(userSettingsMainFolderName, true);
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsD6.MainTool.SpecialFolderForUserSpecificFiles",
                mainUserSettingsFolderLocation);

        }
        
                 


        /// <summary>
        /// Any unit system other than imperial is treated as metric; a null document leaves the
        /// globals untouched.
        /// </summary>
        public static void InitalizeLibraryTypeByMetricImperial(Document doc)
        {
            if (doc != null)
            {
                if (doc.DisplayUnitSystem == DisplayUnit.IMPERIAL)
                {
                    GLOBAL_PARAMETERS.CONF_PREFIX = "Imperial";
                    GLOBAL_PARAMETERS.CONF_PREFIX_SHORT = "I";
                    GLOBAL_PARAMETERS.DUT = doc.DisplayUnitSystem;
                    ConfigAppDomain.SetComponentLibraryUnitType("Imperial");
                    return;
                }

                GLOBAL_PARAMETERS.CONF_PREFIX = "Metric";
                GLOBAL_PARAMETERS.CONF_PREFIX_SHORT = "M";
                GLOBAL_PARAMETERS.DUT = doc.DisplayUnitSystem;
                ConfigAppDomain.SetComponentLibraryUnitType("Metric");
            }
        }
        
        /// <summary>
        /// Returns with both the group and the transaction started. The caller owns them through
        /// the ref arguments and must close the transaction before the group.
        /// GlobalTransaction.Current and FailOpt point to them until they are replaced.
        /// </summary>
        public static FailureHandlingOptions InitAndStartTransaction(UIDocument uiDoc, ref TransactionGroup transGroup, ref Transaction tr, string transactionName, string action, string toolDisplayName)
        {
            new CustomLoadFamilyDefaultPath(uiDoc.Application.Application).Remove();
            transGroup = new TransactionGroup(uiDoc.Document);
            transGroup.Start(toolDisplayName);

            tr = new Transaction(uiDoc.Document);
            var failOpt = GetFailureHandlingOptions(tr);
            tr.SetFailureHandlingOptions(failOpt);
            tr.Start(transactionName);
            //Needed by methods which do not can access transaction
            GlobalTransaction.FailOpt = failOpt;
            GlobalTransaction.Current = tr;
            return failOpt;
        }

        public static FailureHandlingOptions GetFailureHandlingOptions(Transaction tr)
        {
            var failOpt = tr.GetFailureHandlingOptions();
            return InitFailureHandlingOptions(failOpt);
        }

        public static FailureHandlingOptions InitFailureHandlingOptions(FailureHandlingOptions failOpt)
        {
            // Every transaction set up here gets a FramingFailuresPreprocessor, and
            // SetClearAfterRollback(true) makes Revit clear posted failures when the transaction
            // is rolled back.
            failOpt.SetFailuresPreprocessor(new FramingFailuresPreprocessor());
            failOpt.SetClearAfterRollback(true);
            return failOpt;
        }

        /// <summary>
        /// Exceptions from SetFailureHandlingOptions are swallowed, which leaves the transaction's
        /// previous options in place.
        /// </summary>
        public static void SetFailureHandlingOptions(Transaction tr, FailureHandlingOptions failOpt)
        {
            try
            {
                tr.SetFailureHandlingOptions(failOpt);
            }
            catch
            {
            }
           
        }
        /// <summary>
        /// Turning ENABLE_PARAMETER_CACHE on is what lets
        /// ElementGroupParameterPersistor.SetParameterValue record values. The
        /// regenerate-to-rollback switch is set on both OpeningProfilesUtilities and
        /// BaseProfileManager.
        /// </summary>
        public static void SetOptimizationFlags()
        {
            GLOBAL_SETTINGS.TRY_TO_REFRESH_AFTER_ASSIGNING_CURVE = false;
            
            GLOBAL_SETTINGS.ENABLE_PARAMETER_CACHE = true;
            GLOBAL_SETTINGS.OPTIMIZATION_DISABLE_REFRESH = true;
            GLOBAL_SETTINGS.OPTIMIZATION_DISABLE_SET_EXTENDED = false;
            GLOBAL_SETTINGS.OPTIMIZATION_DISABLE_DISSALLOW_JOINS = false;
            
            OpeningProfilesUtilities.OPTIMIZATION_REPLACE_REGENERATE_WITH_ROLLBACK = true;
            BaseProfileManager.OPTIMIZATION_REPLACE_REGENERATE_WITH_ROLLBACK = true;

            GLOBAL_SETTINGS.OPTIMIZATION_DISABLE_CENTER_PARAMETRS = false;
            GLOBAL_SETTINGS.OPTIMIZATION_DISABLE_SECTION_ROTATION_PARAMETER = false;
            GlobalTransaction.OPTIMIZATION_DISABLE_COMMIT = false;
        }


        public static string GetMainLibraryFilesLocation()
        {
            return Path.Combine(
                ConfigAppDomain.GetComponentLibaryPathToMetricOrImperial(), "Library",
                LoadFramingTypesFromLibraryService.MainFamilies);
        }
        
        /// <summary>
        /// Wood walls get the gravity point and grid families folder; every other case falls back
        /// to the main families folder.
        /// </summary>
        public static string GetWorkshopGridAndGravityPointMainLibraryFilesLocation()
        {
            if (GLOBAL_STATE.IsWoodWall())
            {
                return Path.Combine(
                    ConfigAppDomain.GetComponentLibaryPathToMetricOrImperial(), "Library",
                    LoadFramingTypesFromLibraryService.GravityPointAndGridFamilies);  
            }

            return FramingStartupUtils.GetMainLibraryFilesLocation();

        }

        /// <summary>
        /// Run after a command to drop the static document, the caches, the parameter persistor and
        /// the assembly callback. Everything is in one try block, so an exception in one reset
        /// skips the rest, including hiding the progress bar.
        /// </summary>
        public static void CommandEndedActions()
        {
            try
            {
                GLOBAL_SETTINGS.SetStaticDocument(null);
                GLOBAL_SETTINGS.GlobalBeamsCache = null;
                GLOBAL_SETTINGS.GlobalDetailsStatic = null;
                GLOBAL_STATE.ResetParameterPersistor();
                GLOBAL_STATE.CreateAssemblyCalback = null;
                if (Progress.IsShown)
                {
                    Progress.Hide(true);
                }
            }
            catch
            {
            }
        }
    }
}
