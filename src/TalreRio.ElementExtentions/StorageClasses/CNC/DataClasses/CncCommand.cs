/*
 * A class that declares no members, so an instance carries no data of its own.
 */
namespace TalreRio.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public class CncCommand
    {
    }
}
