/*
 * Defines the V connection inner-corner outer sheathing tab, using the LConnectionTree_Tab4 image
 * name from the V Inner-Corner-Outer-Sheating folder and the connection tag shared with the L and
 * T tabs.
 */
using System.Text;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;
namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerOuterTab()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating");
            // Set before SetDefaultImages; with the steel tool on a Wall host the root becomes
            // ImagesM, giving ...\ImagesM\Tabs\V\Inner-Corner-Outer-Sheating\.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Outer-Sheating\";
            this.BaseImageName = "LConnectionTree_Tab4";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
