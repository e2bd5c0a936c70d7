/*
 * Wall, Floor or Roof; GLOBAL_STATE starts with Wall and tests for Roof.
 */
namespace TalreRio.Revit.FramingExtensions4D.Classes
{
    public enum BuildingComponentType
    {
        Wall,
        Floor,
        Roof
    }
}
