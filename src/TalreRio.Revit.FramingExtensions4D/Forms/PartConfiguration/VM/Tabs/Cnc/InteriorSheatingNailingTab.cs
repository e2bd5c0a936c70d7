/*
 * Defines the interior sheathing nailing tab, which differs from ExteriorSheatingNailingTab only
 * in its tag; it takes caption and group box text codes from the caller and shares the
 * CNC_Nailing_Tab1 images.
 */
using System.Text;
using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Xml.Serialization;
using TalreRio.Revit.FramingExtensions4D.Classes;

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            this.TAG = "InteriorSheatingNailingTab";
            this.DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            this.GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            // With a non-Wall host and GLOBAL_STATE.IsSteelTool() true, the Images root becomes
            // ImagesFloorMetal, giving ...\ImagesFloorMetal\Tabs\CNC\CNC_Nailing_Tab1_2D.png.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            this.BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {}
    }
}
