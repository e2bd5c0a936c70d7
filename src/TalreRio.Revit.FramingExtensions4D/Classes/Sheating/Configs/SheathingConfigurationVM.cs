/*
 * A class that declares no members, so an instance carries no data of its own.
 */
namespace TalreRio.Revit.FramingExtensions4D.Classes.Sheating.Configs
{
    public class SheathingConfigurationVM
    {
    }
}
