// Stand-in for the Revit API (Autodesk.Revit.DB.Structure), which only Revit itself provides.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined = 0,
        Steel = 1,
        Wood = 3
    }

    public class Truss : Element
    {
        public Truss(Document document) : base(document)
        {
        }
    }
}
