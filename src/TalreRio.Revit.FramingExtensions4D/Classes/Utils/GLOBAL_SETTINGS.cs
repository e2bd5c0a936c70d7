/*
 * Settings shared across the process: a flag for opening the whole tree and a proficiency level,
 * which is Basic until set.
 */
namespace TalreRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class GLOBAL_SETTINGS
    {
        public static bool OPEN_ALL_TREE;
        public static UserProficiencyLevel UserProficiencySmartDimensions;
    }
}
