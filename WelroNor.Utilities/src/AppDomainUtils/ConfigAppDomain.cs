/*
 * Stores named string settings in the current AppDomain's data slots, so any code in the same
 * domain can read them without sharing an object. Every setter goes through SetValue and every
 * getter through GetValue; both swallow exceptions. GetValue returns the caller's default when the
 * slot is empty or the read fails. InitAppDomain seeds the product folder names that
 * ApplicationData reads, plus the language, help URL and active-function slots. Paths built before
 * it runs therefore use the resource defaults.
 */
using System;
using Ac.Gui.Controls;
using Ac.Products;

namespace WelroNor.Utilities.AppDomainUtils
{
	public class ConfigAppDomain
    {
        /// <summary>
        /// Reads the LibraryPathFull slot. That key differs from the LibraryPath slot written by
        /// SetComponentLibaryPath, and nothing in this class writes it.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsD6.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsD6.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsD6.LibraryPath", "");            
        }

        public static  void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("WelroNor.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("WelroNor.Domain.LibraryPath", "");
            }
            catch
            {
            }
            return "";
        }

        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Storing null in effect clears the slot, because GetValue then returns the default.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }            
            catch
            {
            }
        }

        /// <summary>
        /// Any non-null value is turned into text with ToString. An empty string stored in the slot
        /// comes back as empty, not as the default.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                object val = AppDomain.CurrentDomain.GetData(code);

                if (val != null)
                {
                    return val.ToString();
                }
                else
                {
                    return defaulValue;
                }
            }
            catch
            {
            }
            return defaulValue;
        }

        /// <summary>
        /// Seeds the slots in order. If HideCancelButton throws, the active-function slot is not
        /// reset, because the catch covers the rest of the block.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductD6, string ApplicationData_SubProductD6, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsD6.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsD6.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductD6", ApplicationData_ProductD6);
                SetValue("ApplicationData_SubProductD6", ApplicationData_SubProductD6);
                Ac.ProgressBar.Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsD6.ActiveFunction", "");
            }    
            catch (Exception ex)
            {                
            }
        }

        /// <summary>
        /// This key is public and mutable. Reassigning it makes later calls use another slot, and
        /// values stored under the old key are no longer read.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Null, empty or whitespace input is stored as "en", matching GetDesiredLanguage's
            // default.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage)) twoLetterIsoLanguage = "en";
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }
        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }


        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string GetPanelNameBySmartDock()
        {
            // Falls back to a fixed panel name when no value has been stored.
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }

        /// <summary>
        /// The display name is set even when the base overload hit an error, because that overload
        /// swallows its exceptions.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductD6, string ApplicationData_SubProductD6, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductD6, ApplicationData_SubProductD6, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsD6.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsD6.ComponentName", componentName);
        }


        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsD6.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsD6.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsD6.ActiveFunction", "");
        }
        

        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsD6.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsD6.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsD6.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsD6.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsD6.ProgramDataForlder", "");
        }

        /// <summary>
        /// Opens the stored help URL. Any failure while reading or opening it is swallowed.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string url = GetHelpUrl();
                if (url != null)
                {
                    HttpLinkLauncher.OpenLink(url);
                }
            }
            catch (Exception ex)
            {                
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsD6.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Finds the component parameter with key AppGuid and reads the slot named by its value
        /// plus "HelpUrl"; for example, value abc reads abcHelpUrl. A missing or blank parameter,
        /// an unset or blank slot, or any exception gives string.Empty.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                Parameter parAppGuid = component.Parameters.Find(x => x.Key == "AppGuid");
                if (parAppGuid != null && !string.IsNullOrWhiteSpace(parAppGuid.Value))
                {
                    string result = GetValue(parAppGuid.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }
    }
}
