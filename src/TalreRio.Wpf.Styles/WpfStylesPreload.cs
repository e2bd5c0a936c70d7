namespace TalreRio.Wpf.Styles
{
    /// <summary>
    /// Created by the WPF preload so that this part is loaded.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
