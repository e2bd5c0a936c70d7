using Autodesk.Revit.DB;

namespace TalreRio.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class InersectionResult
    {
        /// <summary>
        /// Revit coordinate of the intersection; the constructor stores whatever reference it is
        /// given, including null.
        /// </summary>
        public XYZ Point;
        /// <summary>
        /// Only stored here: nothing in this class reads the flag, and both fields stay publicly
        /// writable after construction.
        /// </summary>
        public bool DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;

        public InersectionResult(XYZ point, bool doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes)
        {
            Point = point;
            DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes = doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;
        }
    }
}
