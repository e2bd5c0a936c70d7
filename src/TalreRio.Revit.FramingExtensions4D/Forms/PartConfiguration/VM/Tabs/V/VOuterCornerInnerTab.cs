/*
 * Defines the V connection outer-corner inner sheathing tab, showing the LConnectionTree_Tab1
 * images from the V Outer-Corner-Inner-Sheating folder, with an IsModification flag.
 */
using System.Text;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;
namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerInnerTab()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
            // Read by SetDefaultImages, so it comes first; a caption with DisplayImage X yields
            // LConnectionTree_Tab1_2D_X.png in this folder.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\";
            this.BaseImageName = "LConnectionTree_Tab1";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
