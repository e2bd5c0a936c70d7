/*
 * Defines the L connection outer-corner inner sheathing tab, previewed with LConnectionTree_Tab1
 * images from the Outer-Corner-Inner-Sheating folder under L.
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
    public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LOutterCornerInnerTabProvider()
        {
            this.TAG = "PartConnectionSettingsWithSecondaryTab";
            this.DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
            // Read by SetDefaultImages; when MouseEnterCommand gets a caption with DisplayImage X,
            // the inner image becomes LConnectionTree_Tab1_2D_X.png in this folder.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Inner-Sheating\";
            this.BaseImageName = "LConnectionTree_Tab1";
            SetDefaultImages();
        }

        /// <summary>
        /// Plain settable flag; the image logic does not read it.
        /// </summary>
        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {}
    }
}
