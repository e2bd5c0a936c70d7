/*
 * Light or Dark; Light is zero and so the default.
 */
namespace TalreRio.Wpf.Styles
{
    public enum ThemeType
    {
        Light,
        Dark
    }
}
