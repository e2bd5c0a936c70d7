/*
 * A tab's tag and display name, both of which can be set at any time.
 */
namespace TalreRio.CommonControls.UI.TreeConfiguration.Classes
{
    public class TreeViewTabProviderBase
    {
        public string TAG { get; set; }
        public string DisplayName { get; set; }
    }
}
