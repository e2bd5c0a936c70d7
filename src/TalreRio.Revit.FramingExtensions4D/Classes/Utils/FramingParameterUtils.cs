/*
 * Sets a named text parameter on an element. LookupParameter returns null when the element has no
 * such parameter, and then nothing is set.
 */
using Autodesk.Revit.DB;

namespace TalreRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingParameterUtils
    {
        public static void SetParameterValue(Element element, string parameterName, string value)
        {
            element.LookupParameter(parameterName)?.Set(value);
        }
    }
}
