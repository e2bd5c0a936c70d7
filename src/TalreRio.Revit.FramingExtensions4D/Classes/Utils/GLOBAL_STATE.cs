/*
 * Static state shared by the whole add-in: the current host kind, which is Wall until set, and
 * steel and concrete tool flags, both false until set. The helper methods only read these fields.
 */
namespace TalreRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class GLOBAL_STATE
    {
        public static BuildingComponentType FRAME_HOST_TYPE = BuildingComponentType.Wall;
        public static bool STEEL_TOOL;
        public static bool CONCRETE_TOOL;

        public static bool IsSteelTool() => STEEL_TOOL;

        public static bool IsConcreteTool() => CONCRETE_TOOL;

        public static bool IsRoof() => FRAME_HOST_TYPE == BuildingComponentType.Roof;

        public static string GetFrameHostString() => FRAME_HOST_TYPE.ToString();
    }
}
