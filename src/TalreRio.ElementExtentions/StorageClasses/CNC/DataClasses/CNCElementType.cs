/*
 * Declares no named values, so only the default zero value of this enum can be written without a
 * cast.
 */
namespace TalreRio.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public enum CNCElementType
    {
    }
}
