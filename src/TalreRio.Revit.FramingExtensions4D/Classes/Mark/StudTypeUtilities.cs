using Autodesk.Revit.DB.Structure;
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;

namespace TalreRio.Revit.FramingExtensions4D.Classes.Mark
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The name of a stud type; steel noggings are bridging, as the steel tree shows them.
        /// </summary>
        public static string GetEnumName(StudType studType, Config.ConfigurationType configurationType, StructuralMaterialType materialType, string tag)
        {
            // configurationType and tag do not affect the result; only a steel nogging gets a
            // different name.
            if (studType == StudType.NoggingStud && materialType == StructuralMaterialType.Steel)
            {
                return "Bridging";
            }
            // Falls back to the member name when the member has no Description.
            return EnumHellper.GetDescription(studType);
        }
    }
}
