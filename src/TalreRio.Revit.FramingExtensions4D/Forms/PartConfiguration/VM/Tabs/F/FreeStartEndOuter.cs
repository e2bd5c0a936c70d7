/*
 * Defines the start-end connection outer sheathing tab, shown with the EndConnectionTree_Tab2
 * images from the Start-End-Connection-Outer folder.
 */
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using TalreRio.Wpf.Controls;
using TalreRio.Wpf.Extensions.Base;
using TalreRio.Revit.FramingExtensions4D.Classes.Sheating.Configs;
using TalreRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter():base()
        {
            // FreeStartEndInner and FreeEndEndTabProvider set this same tag, so these three tabs
            // are told apart by caption and images rather than by TAG.
            this.TAG = "PartEndConnectionSettingsTab";
            this.DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
            // Set ahead of SetDefaultImages, which reads it together with BaseImageName.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Outer\";
            this.BaseImageName = "EndConnectionTree_Tab2";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
