using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.CommonControls.UI.UINodeCollection.DragDropModoficators;
using TalreRio.CommonControls.UI.UINodeCollection;
using TalreRio.Revit.FramingExtensions4D.Classes.Enums;
using TalreRio.Revit.FramingExtensions4D.Classes.Plan;
using TalreRio.Wpf.Controls.Collection;
using TalreRio.Wpf.Extensions.Base;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using TalreRio.Wpf.Styles.Controls.TreeView;
using TalreRio.Xaml.Styles.Navigator.Controls;
using TalreRio.Xaml.Styles.Navigator.Controls.TreeNodes;
using Autodesk.Revit.DB;
using MessageBoxEx;
using Spire.Pdf.Graphics;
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
