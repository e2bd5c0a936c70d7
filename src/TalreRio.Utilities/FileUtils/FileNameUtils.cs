/*
 * Appends ".tmp" to the full path, so "a.xml" becomes "a.xml.tmp".
 */
namespace TalreRio.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        public static string GetFileTempName(string path)
        {
            return path + ".tmp";
        }
    }
}
