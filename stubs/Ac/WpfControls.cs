// Stand-in for Ac.WpfControls, the maker's WPF control library, which no registry serves:
// only what the WPF preload creates to load the library.
namespace Ac.WpfControls
{
    public class IntegerUpDown
    {
    }
}
