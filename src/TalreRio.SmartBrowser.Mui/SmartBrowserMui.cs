/*
 * Forwards string lookups and control text updates to Ac.Mui.Localization, choosing which
 * assembly's resources are searched.
 */
using Ac.Mui;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TalreRio.SmartBrowser.Mui;

public static class SmartBrowserMui
{
    /// <summary>
    /// NoInlining keeps this method as its own stack frame, so the assembly lookups inside it
    /// report the expected assembly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "")
    {
        return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string name, object[] arguments)
    {
        // Unlike the overload above, this searches the calling assembly's resources rather than
        // this one's.
        return Ac.Mui.Localization.GetString(Assembly.GetCallingAssembly(), name, arguments, null, null, false, false);
    }

    public static void SetControlsText(Control container)
    {
        Ac.Mui.Localization.SetControlsText(container);
    }
}

public class SmartBrowserMuiHack
{
}
