/*
 * Writes Mark, and when asked FmWoodGrade, onto the element parameters named "Mark" and "FM Wood
 * Grade".
 */
using Autodesk.Revit.DB;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;

namespace TalreRio.Revit.FramingExtensions4D.Classes.Mark
{
    public class MarkParameters
    {
        public string Mark { get; set; }
        public string FmWoodGrade { get; set; }

        public void Apply(Element element, bool applyFmWoodGrade = false)
        {
            FramingParameterUtils.SetParameterValue(element, "Mark", Mark);
            // The grade is left as it is unless the caller passes true. A parameter the element
            // lacks is skipped inside the helper.
            if (applyFmWoodGrade)
            {
                FramingParameterUtils.SetParameterValue(element, "FM Wood Grade", FmWoodGrade);
            }
        }
    }
}
