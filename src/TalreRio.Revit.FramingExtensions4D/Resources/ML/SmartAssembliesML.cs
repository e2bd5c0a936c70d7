/*
 * Looks up a localized string by code with an empty default. SmartAssemblies holds such codes as
 * constants whose values equal their own names.
 */
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;

namespace TalreRio.Revit.FramingExtensions4D.Resources.ML
{
    public static class SmartAssembliesML
    {
        public static string GetString(string mlCode)
        {
            return FramingLocalizationUtils.GetString(mlCode, "");
        }
    }

    public static class SmartAssemblies
    {
        public const string warnSettingAssemblyViewNameFailed = "warnSettingAssemblyViewNameFailed";
    }
}
