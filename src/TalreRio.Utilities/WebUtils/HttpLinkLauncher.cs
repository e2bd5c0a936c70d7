/*
 * Opens the link through the shell, so the system's default handler for it, such as the browser,
 * runs.
 */
using System.Diagnostics;

namespace TalreRio.Utilities.WebUtils
{
    public static class HttpLinkLauncher
    {
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
