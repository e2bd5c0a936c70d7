namespace TalreRio.Wpf.Styles
{
    /// <summary>
    /// A marker interface with no members, implemented by the common, dark and light themes.
    /// </summary>
    public interface IThemeResources
    {
    }
}
