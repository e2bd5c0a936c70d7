/*
 * Defines the special layout tab, captioned from globalCaptionSpecialLayout and previewed with the
 * Sheathing_LayoutTree_Tab2 images, the same set the outer sheathing layout tabs use.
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
using TalreRio.Revit.FramingExtensions4D.Classes;

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
    {
        public SplitSettingsTabProvider():base()
        {
            // Its own SplitSettingsTab tag, unlike the shared tags of the inner and outer layout
            // pairs.
            this.TAG = "SplitSettingsTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");
            // Set before SetDefaultImages; on a Wall host without the steel tool the default outer
            // image is ...\Tabs\SheathingLayout\Sheathing_LayoutTree_Tab2_3D.png.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            this.BaseImageName = "Sheathing_LayoutTree_Tab2";
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
