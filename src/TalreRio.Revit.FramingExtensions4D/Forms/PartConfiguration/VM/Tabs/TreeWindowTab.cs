/*
 * Defines a plain tree view tab with no images or mouse commands, whose caption and tag come
 * straight from its constructor arguments.
 */
using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.Wpf.Extensions.Base;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using Autodesk.Revit.DB;
using System.Xml.Serialization;

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName, string tag)
        {
            this.TAG = tag;
            this.DisplayName = displayName;
        }
    }
}
