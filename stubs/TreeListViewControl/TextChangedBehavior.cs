// Stand-in for the TreeListViewControl library, which no registry serves:
// only what the WPF preload creates to load the library.
namespace TreeListViewControl.TreeListViewCustom
{
    public class TextChangedBehavior
    {
    }
}
