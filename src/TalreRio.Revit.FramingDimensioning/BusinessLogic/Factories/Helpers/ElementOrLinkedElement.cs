/*
 * A class that declares no members, so an instance carries no data of its own.
 */
namespace TalreRio.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    public class ElementOrLinkedElement
    {
    }
}
