/*
 * Represents a Revit family instance as a CNC element owned by a truss, built from explicit
 * geometry and a command or by field-copying another CNCElement, with Parent recovering the owning
 * Truss from the inherited ParentElement.
 */
using TalreRio.ElementExtentions.StorageClasses.CNC.DataClasses;
using Autodesk.Revit.DB.Structure;
using System.CodeDom;
using System.Reflection;
using Autodesk.Revit.DB;

namespace TalreRio.ElementExtentions.StorageClasses.CNC
{
    public class TrussMember : CNCElement
    {
        public TrussMember()
        {

        }

        public TrussMember(Truss parent, FamilyInstance instance, CNCElementType memberType, Curve curve, XYZ point, CncCommand cncCommand) : this()
        {
            ParentElement = parent;
            InstanceElement = instance;
            MemberType = memberType;
            CurveOfInstance = curve;
            PointOfInstance = point;
            CncCommandForCode = cncCommand;
        }

        public TrussMember(CNCElement member) : this()
        {
            // Copy all public and non-public members
            foreach (FieldInfo f in member.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance ))
            {
                f.SetValue(this, f.GetValue(member));
            }
        }

        public Truss parent;
        public Truss Parent { get {
                // A parent that is not a Truss casts to null, so the cast repeats on every read.
                if (parent == null)
                    parent = ParentElement as Truss;
                return parent;
            }
            // Updating both keeps the cached field and ParentElement in step.
            set { parent = value; ParentElement = value; }
        }
    }
}
