/*
 * Keeps process-wide settings as named slots in the current AppDomain through AppDomain.SetData
 * and GetData, so every component loaded into the same AppDomain sees the same values. SetValue
 * and GetValue are the only access points: writes ignore errors, and reads return the stored
 * object's ToString, or the given default when the slot is empty or reading fails. The other
 * methods are typed getters and setters over fixed key names, plus checks that derive the product
 * variant from the sub-product value. InitAppDomain stores the product and sub-product names that
 * ApplicationData's path builders read, so later changes move the folders used from then on.
 */
using TalreRio.ProgressBar;
using System;
using System.IO.IsolatedStorage;
using System.Security.Permissions;

namespace TalreRio.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// Public static key names: assigning one changes which slot every later call reads.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Reads the LibraryPathFull key, which no setter in this class writes; the result is an
        /// empty string until something sets it.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsG40.LibraryPathFull", "");
        }
        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsG40.LibraryPath", path);
            }
            catch
            {
            }
        }
        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsG40.LibraryPath", "");
        }
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("TalreRio.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns an empty string when the slot is unset or reading fails.
        /// </summary>
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("TalreRio.Domain.LibraryPath", "");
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
        /// Any non-null stored object comes back through ToString, so a non-string value set
        /// straight on the AppDomain returns as text; a null slot or an exception gives
        /// defaulValue.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                object tmp = AppDomain.CurrentDomain.GetData(code);
                if (tmp != null)
                {
                    return tmp.ToString();
                }
                return defaulValue;
            }
            catch
            {
            }
            return defaulValue;
        }

        /// <summary>
        /// True when the sub-product key or the CLT sub-product key holds exactly "DOCUMENTATION";
        /// the comparison is case-sensitive and an unset key counts as an empty string.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            if (GetValue("ApplicationData_SubProductG40", "") == "DOCUMENTATION")
            {
                return true;
            }
            if (GetValue("ApplicationData_SubProductG40CLT", "") == "DOCUMENTATION")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches the sub-product value "CLT" or "OAK" exactly and case-sensitively.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            if ((GetValue("ApplicationData_SubProductG40", "") == "CLT") || (GetValue("ApplicationData_SubProductG40", "") == "OAK"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName uses this to switch to the static sub-product folder.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
                return true;
            }
            else
            {
                if (IsSmartDocumentation())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Stores the localization language, help URL, product and sub-product names, hides the
        /// progress Cancel button and clears the active function, in that order. An exception skips
        /// the remaining steps silently; for example, a throwing HideCancelButton leaves
        /// ActiveFunction as it was.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG40, string ApplicationData_SubProductG40, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsG40.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsG40.HelpURL", HelpURL);
                //-----------------------------------------------------------
                SetValue("ApplicationData_ProductG40", ApplicationData_ProductG40);
                SetValue("ApplicationData_SubProductG40", ApplicationData_SubProductG40);
                Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsG40.ActiveFunction", "");
            }
            catch (Exception)
            {
            }
        }
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG40, string ApplicationData_SubProductG40, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductG40, ApplicationData_SubProductG40, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsG40.ComponentDisplayName", ComponentDisplayName);
        }
        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsG40.ComponentName", componentName);
        }
        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsG40.ComponentDisplayName", "");
        }
        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsG40.ActiveFunction", value);
        }
        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsG40.ActiveFunction", "");
        }
        /// <summary>
        /// Unlike the other getters here, the default is a fixed non-empty name instead of an empty
        /// string.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsG40.ComponentName", "tools4revit");
        }
        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsG40.DisplayVersion", displayVersion);
        }
        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsG40.DisplayVersion", "");
        }
        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsG40.ProgramDataForlder", programDataForlder);
        }
        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsG40.ProgramDataForlder", "");
        }
        /// <summary>
        /// Opens the stored help URL through HttpLinkLauncher; any exception from reading or
        /// opening it is ignored.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string helpUrl = GetHelpUrl();
                if (helpUrl != null)
                {
                    Utilities.WebUtils.HttpLinkLauncher.OpenLink(helpUrl);
                }
            }
            catch (Exception)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsG40.HelpURL", defaultValue);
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
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");// cuz old versions do not store that info
            }
            catch
            {
            }
            return "";
        }
        /// <summary>
        /// Looks up the component parameter keyed "AppGuid" and reads the slot named by its value
        /// plus "HelpUrl"; a value "X" reads key "XHelpUrl". Returns an empty string when the
        /// parameter is missing or blank, the slot is empty or whitespace, or any exception occurs.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                // prvo pokusaj preko stringa
                var p1 = component.Parameters.Find(x => x.Key == "AppGuid");
                if (p1 != null)
                {
                    if (!string.IsNullOrWhiteSpace(p1.Value))
                    {
                        // dohvatiti iz glavnog appdomaina help string
                        var localHelpUrl = AppDomainUtils.ConfigAppDomain.GetValue(p1.Value + "HelpUrl", ""); // za svaki tool zasebno upisat
                        if (!string.IsNullOrWhiteSpace(localHelpUrl))
                        {
                            return localHelpUrl;
                        }
                    }
                }
            }
            catch
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// A null, empty or whitespace code is stored as "en", so this setter never leaves the slot
        /// blank.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (String.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Returns the panel name stored under the vendor panel key, or a fixed default when none
        /// is set.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
