/*
 * Runs when Revit loads the add-in. It sets up the app domain with the language, product names,
 * help link and display name, then finds the "Library" folder and passes that path to both
 * ConfigAppDomain and ApplicationData.
 */
using Autodesk.Revit.UI;
using TalreRio.Utilities.AppDomainUtils;

namespace TalreRio.Revit.FramingExtensions4D
{
    /// <summary>
    /// The add-in application that Revit starts.
    /// </summary>
    public class FramingExtensionsApplication : IExternalApplication
    {
        public const string ComponentDisplayName = "Smart Framing 4D";

        public Result OnStartup(UIControlledApplication application)
        {
            // The language comes from ConfigAppDomain.GetDesiredLanguage, the same source
            // LocalizedFileNameProvider uses to choose localized files.
            ConfigAppDomain.InitAppDomain(ConfigAppDomain.GetDesiredLanguage(),
                Utilities.Properties.Resources.ApplicationData_ProductG40,
                Utilities.Properties.Resources.ApplicationData_SubProductG40,
                ConfigAppDomain.GetHelpUrl(),
                ComponentDisplayName);
            var libraryPath = ApplicationData.GetFolderInApplicationDataAndToolFolder("Library");
            ConfigAppDomain.SetComponentLibaryPath(libraryPath);
            // Besides the path, this call also receives Revit's startup application and the
            // display name.
            ApplicationData.SetLibraryPaths(application, ComponentDisplayName, libraryPath);
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            // Nothing set up in OnStartup is undone here.
            return Result.Succeeded;
        }
    }
}
