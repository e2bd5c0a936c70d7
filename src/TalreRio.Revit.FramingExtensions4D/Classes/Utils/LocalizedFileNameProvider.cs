/*
 * Inserts the desired language code before a file's extension, except when the language is "en".
 */
using System.IO;
using TalreRio.Utilities.AppDomainUtils;

namespace TalreRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// "name.png" in English, "name_de.png" in German.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            var language = ConfigAppDomain.GetDesiredLanguage();
            if (language == "en")
            {
                return fileName;
            }
            // GetFileNameWithoutExtension drops any folder part, so "img/a.png" with "de" gives
            // "a_de.png", while English returns the whole path unchanged.
            return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
        }
    }
}
