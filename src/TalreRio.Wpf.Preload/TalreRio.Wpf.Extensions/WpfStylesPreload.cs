namespace TalreRio.Wpf.Extensions;

/// <summary>
/// Created by the WPF preload so that this part is loaded.
/// </summary>
public class WpfStylesPreload
{
}
