namespace TalreRio.Wpf.Styles
{
    /// <summary>
    /// Implements the IThemeResources marker interface and adds no members of its own.
    /// </summary>
    public class LightTheme : IThemeResources
    {
    }
}
