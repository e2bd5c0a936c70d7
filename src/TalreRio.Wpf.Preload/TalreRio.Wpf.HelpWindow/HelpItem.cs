namespace TalreRio.Wpf.HelpWindow.ToolTipModlessWindow;

/// <summary>
/// Created by the WPF preload so that this part is loaded.
/// </summary>
public class HelpItem
{
}
