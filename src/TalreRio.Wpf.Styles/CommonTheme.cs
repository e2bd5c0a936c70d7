/*
 * Implements the IThemeResources marker interface and adds no members of its own.
 */
namespace TalreRio.Wpf.Styles
{
    public class CommonTheme : IThemeResources
    {
    }
}
