/*
 * Defines the position marking tab, captioned from globalCaptionNailersMarking and previewed with
 * the NailersMarking_Tab images in the CNC folder.
 */
using System.Text;
using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using System.Xml.Serialization;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            this.TAG = "NailersMarkingConfigTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            // Must precede SetDefaultImages; the default pair resolves to
            // NailersMarking_Tab_2D.png and NailersMarking_Tab_3D.png under this folder or its
            // redirected Images root.
            this.BaseImagePath = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            this.BaseImageName = "NailersMarking_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {}
    }
}
