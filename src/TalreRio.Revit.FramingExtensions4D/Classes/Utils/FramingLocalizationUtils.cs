/*
 * Passes this assembly, the code and a default value to Ac.Mui.Localization.GetString, with no
 * culture and both flags set to false.
 */
namespace TalreRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        public static string GetString(string mlCode, string defaultValue)
        {
            return Ac.Mui.Localization.GetString(typeof(FramingLocalizationUtils).Assembly, mlCode, defaultValue, null, false, false);
        }
    }
}
