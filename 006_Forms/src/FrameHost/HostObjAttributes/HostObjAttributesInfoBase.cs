namespace TalreRio.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
    /// <summary>
    /// What the settings keep of a host type (wall, floor or roof type).
    /// </summary>
    public class HostObjAttributesInfoBase
    {
        public HostObjAttributesInfoBase()
        {
        }

        public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes hostObjAttributes)
        {
            Name = hostObjAttributes.Name;
        }

        public string Name { get; set; }
    }
}
