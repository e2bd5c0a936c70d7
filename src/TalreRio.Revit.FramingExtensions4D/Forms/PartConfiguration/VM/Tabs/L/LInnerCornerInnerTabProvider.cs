/*
 * Defines the L connection inner-corner inner sheathing tab, previewed with LConnectionTree_Tab2
 * images from the L Inner-Corner-Inner-Sheating folder and carrying an IsModification flag.
 */
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using TalreRio.Wpf.Controls;
using TalreRio.Wpf.Extensions.Base;
using TalreRio.Revit.FramingExtensions4D.Classes.Sheating.Configs;
using TalreRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerInnerTabProvider()
        {
            // The same tag is set by every L and V corner tab and by ConnectionTabProvider, so
            // only the caption and images differ between them.
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
            // Read by SetDefaultImages, so it must be set first; the V inner-corner inner tab uses
            // the same image name from its own V folder.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Inner-Sheating\";
            this.BaseImageName = "LConnectionTree_Tab2";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {}
    }
}
