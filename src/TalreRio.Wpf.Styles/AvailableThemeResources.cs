/*
 * Holds a shared resource set plus a per-theme lookup, which the constructor fills with light and
 * dark entries.
 */
using System.Collections.Generic;

namespace TalreRio.Wpf.Styles
{
    internal class AvailableThemeResources
    {
        public IThemeResources CommonResources { get; set; }

        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new();

        public AvailableThemeResources()
        {
            CommonResources = new CommonTheme();
            // Add throws on a duplicate key, so each ThemeType maps to one resource set.
            ThemesResources.Add( ThemeType.Light, new LightTheme() );
            ThemesResources.Add( ThemeType.Dark, new DarkTheme() );
        }

    }
}
