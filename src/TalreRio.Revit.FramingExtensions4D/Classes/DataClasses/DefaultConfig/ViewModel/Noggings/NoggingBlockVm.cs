/*
 * Has the same provider properties as NoggingInfoVM, but a block's suffix is its one-based index
 * written in plain digits.
 */
using TalreRio.Revit.FramingExtensions4D.Classes.Mark;

namespace TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
        public int Index { get; set; }

        public string GetIndexString()
        {
            // Index 0 gives " 1", unlike the nogging suffix, which is empty for the first item.
            return " " + (Index + 1);
        }
    }
}
