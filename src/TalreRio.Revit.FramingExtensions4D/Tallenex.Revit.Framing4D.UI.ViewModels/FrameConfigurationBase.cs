/*
 * Holds a named framing configuration (name, guid, configuration type, structural material) that
 * XML serialization can write and read. A smart-walls variant adds a thickness that is left out of
 * the XML. A static factory builds the placeholder record for the NONE configuration type.
 */
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using System.Xml.Serialization;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB.Structure;

namespace Tallenex.Revit.Framing4D.UI.ViewModels
{
    public class FrameConfigurationBase
    {
        private string _name, _displayName, _guid;

        private Config.ConfigurationType _ct;

        public Config.ConfigurationType Ct
        {
            get => _ct;
            set => _ct = value;
        }

        /// <summary>
        /// Public field, so XML serialization writes it; it stays Wood when the parameterless
        /// constructor is used.
        /// </summary>
        public StructuralMaterialType StrMaterialType = StructuralMaterialType.Wood;

        public string Name
        {
            get => _name;
            set => _name = value;
        }
        /// <summary>
        /// Not written to XML; a null, empty or whitespace display name falls back to Name.
        /// </summary>
        [XmlIgnore]
        public string DisplayName
        {
            get => string.IsNullOrWhiteSpace(_displayName) ? Name : _displayName;
            set => _displayName = value;
        }

        public string Guid
        {
            get => _guid;
            set => _guid = value;
        }

        public FrameConfigurationBase()
        {
        }

        /// <summary>
        /// Leaving displayName null makes DisplayName return name.
        /// </summary>
        public FrameConfigurationBase(string name, string guid, Config.ConfigurationType configurationType, int structuralMaterialType, string displayName = null)
        {
            _name = name;
            _guid = guid;
            Ct = configurationType;
            try
            {
                StrMaterialType = (StructuralMaterialType)structuralMaterialType;
            }
            catch
            {
                // ignored
            }

            _displayName = displayName;
        }

        public static FrameConfigurationBase GetNone()
        {
            // Guid "-1" and Undefined material mark the placeholder; its Name comes from the NONE
            // description.
            return new FrameConfigurationBase(GetNoneString(), "-1", Config.ConfigurationType.NONE, (int)StructuralMaterialType.Undefined);
        }

        public static string GetNoneString()
        {
            return EnumHellper.GetDescription(Config.ConfigurationType.NONE);
        }

    }

    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {
        /// <summary>
        /// Not serialized, so a record loaded from XML keeps -1 here.
        /// </summary>
        [XmlIgnore]
        public double ThicknessApi = -1;

        public FrameConfigurationBaseSmartWalls()
        {
        }

        /// <summary>
        /// Passes no display name, so DisplayName returns name.
        /// </summary>
        public FrameConfigurationBaseSmartWalls(string name, string guid, Config.ConfigurationType configurationType, int structuralMaterialType, double thicknessApi) : base(name, guid, configurationType, structuralMaterialType)
        {
            ThicknessApi = thicknessApi;
        }
    }
}
