/*
 * Defines the inner and outer sheathing tabs for the additional opening offset settings. Both
 * share the AdditionalOpeningOffsetTab tag and the SheathingLayout image folder. They differ only
 * in caption and image set: Sheathing_LayoutTree_Tab1 for the inner tab and
 * Sheathing_LayoutTree_Tab2 for the outer tab.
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
using System.CodeDom;
using TalreRio.Revit.FramingExtensions4D.Classes;

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetInnerTabProvider()
        {
            // AdditionalOpeningOffsetOutterTabProvider sets the same tag, so the caption and
            // images, not the tag, distinguish the two sides.
            this.TAG = "AdditionalOpeningOffsetTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            // Set before SetDefaultImages; on a Wall host without the steel tool the inner image
            // is ...\Tabs\SheathingLayout\Sheathing_LayoutTree_Tab1_2D.png.
            this.BaseImageName = "Sheathing_LayoutTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        { }
    }

    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetOutterTabProvider()
        {
            this.TAG = "AdditionalOpeningOffsetTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            // The outer side uses the second layout image set, so its default outer image is
            // Sheathing_LayoutTree_Tab2_3D.png.
            this.BaseImageName = "Sheathing_LayoutTree_Tab2";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        { }
    }
}
