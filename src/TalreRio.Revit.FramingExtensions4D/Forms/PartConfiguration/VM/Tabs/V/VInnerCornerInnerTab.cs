/*
 * Defines the V connection inner-corner inner sheathing tab, which reuses the LConnectionTree_Tab2
 * image name but reads it from the V Inner-Corner-Inner-Sheating folder, and carries an
 * IsModification flag.
 */
using System.Text;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerInnerTab()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
            // Must precede SetDefaultImages; on a Wall host without the steel tool the inner image
            // becomes ...\Tabs\V\Inner-Corner-Inner-Sheating\LConnectionTree_Tab2_2D.png.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\";
            this.BaseImageName = "LConnectionTree_Tab2";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
