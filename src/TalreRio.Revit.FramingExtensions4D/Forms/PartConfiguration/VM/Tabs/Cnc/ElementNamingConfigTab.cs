/*
 * Defines a tab with the same tag, caption and CNC_Mark_Tab images as ElementIdNameConfigTab, so
 * TAG alone does not tell the two apart; its RefreshTabImages takes an AdvancedConfigVM instead of
 * a sheathing configuration.
 */
using System.Text;
using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Xml.Serialization;

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            this.TAG = "ElementIdNameConfigTab";
            this.DisplayName = TalreRio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            // Order matters: SetDefaultImages reads both fields, so setting them afterwards would
            // leave paths built from empty strings.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            this.BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
