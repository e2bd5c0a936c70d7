// Stand-in for Microsoft.Xaml.Behaviors.Wpf, which no registry here serves:
// only what the WPF preload creates to load the library.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
