/*
 * Forces the assemblies behind several WPF style, control, behavior and analytics types to load
 * early by creating one object of each and discarding it.
 */
namespace TalreRio.Wpf.Preload;

using Ac.WpfControls;
using TalreRio.DataAnalytics;
using Microsoft.Xaml.Behaviors.Media;
using TreeListViewControl.TreeListViewCustom;

public static class Preloader
{
    public static void Load()
    {
        new Extensions.WpfStylesPreload();
        new Styles.WpfStylesPreload();
        new Controls.Preload();
        new Common.Preload();
        new IntegerUpDown();
        new TextChangedBehavior();
        new HelpWindow.ToolTipModlessWindow.HelpItem();
        new PlaySoundAction();
        // Only the call matters here, since it touches the analytics assembly; the returned event
        // is dropped.
        TelemetryEvent.Create("dummy", "dummy", 1);
    }
}
