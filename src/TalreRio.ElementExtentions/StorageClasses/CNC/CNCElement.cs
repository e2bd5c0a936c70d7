/*
 * Groups a Revit element with its family instance, a member type, a curve and a point for that
 * instance, and a CNC command. The class only stores these values and does no work on them.
 */
using Autodesk.Revit.DB;
using TalreRio.ElementExtentions.StorageClasses.CNC.DataClasses;

namespace TalreRio.ElementExtentions.StorageClasses.CNC
{
    public class CNCElement
    {
        public Element ParentElement { get; set; }
        public FamilyInstance InstanceElement { get; set; }
        public CNCElementType MemberType { get; set; }
        public Curve CurveOfInstance { get; set; }
        public XYZ PointOfInstance { get; set; }
        public CncCommand CncCommandForCode { get; set; }
    }
}
