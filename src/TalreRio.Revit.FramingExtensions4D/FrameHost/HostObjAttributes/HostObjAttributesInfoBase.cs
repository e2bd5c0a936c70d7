/*
 * Can be built with or without a Revit HostObjAttributes argument, and holds no state either way.
 */
namespace TalreRio.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
    public class HostObjAttributesInfoBase
    {
        public HostObjAttributesInfoBase()
        {
        }

        public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes hostObjAttributes)
        {
        }
    }
}
