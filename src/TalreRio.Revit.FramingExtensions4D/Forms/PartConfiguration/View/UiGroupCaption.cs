/*
 * Holds two image names for a group caption, a primary one and a secondary one.
 */
namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    public class UiGroupCaption
    {
        public string DisplayImage { get; set; }
        public string DisplayImageSecondary { get; set; }
    }
}
