/*
 * Basic or Advanced; Basic is zero and so the default.
 */
namespace TalreRio.Revit.FramingExtensions4D
{
    public enum UserProficiencyLevel
    {
        Basic,
        Advanced
    }
}
