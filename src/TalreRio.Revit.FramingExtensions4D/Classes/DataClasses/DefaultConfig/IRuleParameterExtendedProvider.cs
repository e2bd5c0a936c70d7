/*
 * A provider exposes a tag, a group name and a stud type, which the interface only reads, and a
 * display name that it can also set.
 */
using TalreRio.Revit.FramingExtensions4D.Classes.Mark;

namespace TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }
}
