namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// A caption of a settings group, naming the images that show it while the mouse is over it.
    /// </summary>
    public class UiGroupCaption
    {
        public string DisplayImage { get; set; }
        public string DisplayImageSecondary { get; set; }
    }
}
