/*
 * Defines the V connection outer-corner outer sheathing tab, showing the LConnectionTree_Tab3
 * images from the V Outer-Corner-Outer-Sheating folder under the shared connection tag.
 */
using System.Text;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;
namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerOuterTab()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
            // Set before SetDefaultImages; on a non-Wall host without the steel tool this resolves
            // to ...\ImagesFloorWood\Tabs\V\Outer-Corner-Outer-Sheating\ before
            // LConnectionTree_Tab3 is appended.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\";
            this.BaseImageName = "LConnectionTree_Tab3";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }

    }
}
