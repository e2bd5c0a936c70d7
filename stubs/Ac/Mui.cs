// Stand-in for Ac.Mui, the maker's localization library, which no registry serves.
// Each assembly embeds its string table as the resources "<assembly name>.Mui"; a code is looked up there.
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    public static class Localization
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code)
        {
            return GetString(Assembly.GetCallingAssembly(), code, "", null, false, false);
        }

        public static string GetString(Assembly assembly, string code, string defaultValue, CultureInfo culture, bool ignoreCase, bool unused)
        {
            var table = GetTable(assembly);
            if (table != null)
            {
                var text = table.GetString(code, culture);
                if (text != null)
                    return text;
            }
            return defaultValue ?? "";
        }

        public static string GetString(Assembly assembly, string name, object[] arguments, string defaultValue, CultureInfo culture, bool ignoreCase, bool unused)
        {
            var text = GetString(assembly, name, defaultValue, culture, ignoreCase, unused);
            return arguments == null ? text : string.Format(culture, text, arguments);
        }

        public static void SetControlsText(Control container)
        {
            SetControlsText(container, container.GetType().Assembly);
        }

        private static void SetControlsText(Control container, Assembly assembly)
        {
            foreach (Control control in container.Controls)
            {
                control.Text = GetString(assembly, control.Name, control.Text, null, false, false);
                SetControlsText(control, assembly);
            }
        }

        private static ResourceManager GetTable(Assembly assembly)
        {
            var baseName = assembly.GetName().Name + ".Mui";
            return assembly.GetManifestResourceInfo(baseName + ".resources") == null ? null : new ResourceManager(baseName, assembly);
        }
    }
}
