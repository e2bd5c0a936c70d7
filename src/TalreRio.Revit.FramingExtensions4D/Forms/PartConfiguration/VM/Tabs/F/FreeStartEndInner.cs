/*
 * Defines the start-end connection inner sheathing tab, with EndConnectionTree_Tab1 images from
 * the Start-End-Connection-Inner folder and the PartEndConnectionSettingsTab tag it shares with
 * the other end connection tabs.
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

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner():base()
        {
            this.TAG = "PartEndConnectionSettingsTab";
            this.DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
            // Both fields feed SetDefaultImages, which yields EndConnectionTree_Tab1_3D.png for
            // the outer image and EndConnectionTree_Tab1_2D.png for the inner one, in this folder
            // or its redirected Images root.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Inner\";
            this.BaseImageName = "EndConnectionTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
