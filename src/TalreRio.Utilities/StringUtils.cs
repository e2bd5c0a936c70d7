using System.IO;
using System.Linq;

namespace TalreRio.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// Replaces the characters a Windows file name may not hold; the "\" sub-folder separators stay.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            // Each character is replaced with '_' in turn. A null fileName throws.
            foreach (char c in Path.GetInvalidFileNameChars().Concat("<>:\"/|?*").Where(c => c != '\\'))
            {
                fileName = fileName.Replace(c, '_');
            }
            return fileName;
        }
    }
}
