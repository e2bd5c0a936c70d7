/*
 * Builds the captions, tree images, preview keys and visibility flags for the nodes of a
 * framing-settings tree, then pushes them onto the live tab collection. Each instance owns twenty
 * TreeNodeInfoVM nodes created by field initializers. Static factories start from a fresh instance
 * or from another factory's result and overwrite node values for a host type and configuration, so
 * later assignments win. SetTo copies a finished set onto another instance or onto tabs matched by
 * TAG, while GetPreviewImage and SetTabNames derive preview keys and display names from Ct, Ft and
 * stud types.
 */
using Autodesk.Revit.DB.Structure;

using System.Linq;

using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses;
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;

using DefaultConfig = TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using Mark = TalreRio.Revit.FramingExtensions4D.Classes.Mark;

namespace TalreRio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one node descriptor per tree entry, plus the host type (Ft) and configuration type
    /// (Ct) that the factories and GetPreviewImage read. Node objects are shared by reference:
    /// SetTo(TreeNodesInfoVM) hands the same TreeNodeInfoVM instances to the target, so a later
    /// change made through either holder is seen by both. Each factory changes only the fresh
    /// instance it creates or receives from another factory, and then returns it.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Starts as FloorFrame. The parameterized constructor assigns it from its argument, and
        /// for non-wall hosts SetTo then replaces it with the factory's value. Factories built on
        /// the WallFrame constructor path (log, siding, vertical siding, batten, nailer) keep
        /// WallFrame here. GetSidingInfo and GetBattenInfo branch on their own ft argument rather
        /// than on this property.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;

        /// <summary>
        /// Configuration type read by GetPreviewImage and passed to GetTabName. It holds the enum's
        /// default value until something assigns it. On the WallFrame constructor path nothing
        /// does, so a plain wall instance keeps that default until a factory such as GetLogInfo or
        /// GetNailerInfo sets it.
        /// </summary>
        private DefaultConfig.Config.ConfigurationType ct;
        public FrameHostType Ft
        {
            get
            {
                return _ft;
            }
            set
            {
                _ft = value;
            }
        }

        /// <summary>
        /// Plain accessor with no change notification. Assigning it after a factory has run changes
        /// the prefix GetPreviewImage picks and the names GetTabName looks up. It does not
        /// recompute node images or visibility that were already set.
        /// </summary>
        public DefaultConfig.Config.ConfigurationType Ct
        {
            get
            {
                return ct;
            }
            set
            {
                ct = value;
            }
        }

        /// <summary>
        /// Each node property returns the backing TreeNodeInfoVM by reference, so the factories
        /// change a node in place through the getter. The setter replaces the reference, and
        /// SetTo(TreeNodesInfoVM) uses it to install another instance's nodes.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get
            {
                return _commonSettings;
            }
            set
            {
                _commonSettings = value;
            }
        }

        /// <summary>
        /// Its DisplayName is recomputed by the parameterless constructor from the global host
        /// state, so the literal caption in its field initializer never survives construction.
        /// </summary>
        public TreeNodeInfoVM WallFraming
        {
            get
            {
                return _wallFraming;
            }
            set
            {
                _wallFraming = value;
            }
        }

        public TreeNodeInfoVM WindowFraming
        {
            get
            {
                return _windowFraming;
            }
            set
            {
                _windowFraming = value;
            }
        }

        public TreeNodeInfoVM DoorFraming
        {
            get
            {
                return _doorFraming;
            }
            set
            {
                _doorFraming = value;
            }
        }

        public TreeNodeInfoVM OpeningFraming
        {
            get
            {
                return _openingFraming;
            }
            set
            {
                _openingFraming = value;
            }
        }

        public TreeNodeInfoVM LConnection
        {
            get
            {
                return _lConnection;
            }
            set
            {
                _lConnection = value;
            }
        }

        public TreeNodeInfoVM TConnection
        {
            get
            {
                return _tConnection;
            }
            set
            {
                _tConnection = value;
            }
        }

        public TreeNodeInfoVM FConnection
        {
            get
            {
                return _fConnection;
            }
            set
            {
                _fConnection = value;
            }
        }

        public TreeNodeInfoVM VConnection
        {
            get
            {
                return _vConnection;
            }
            set
            {
                _vConnection = value;
            }
        }

        public TreeNodeInfoVM Ridge
        {
            get
            {
                return _ridge;
            }
            set
            {
                _ridge = value;
            }
        }

        /// <summary>
        /// Nogging reaches the tabs tagged Nogging and Bridging in SetTo(collection), and Nogging2
        /// reaches the tabs tagged Nogging2 and Bridging2. Either tag naming therefore receives the
        /// same two nodes.
        /// </summary>
        public TreeNodeInfoVM Nogging
        {
            get
            {
                return _nogging;
            }
            set
            {
                _nogging = value;
            }
        }

        public TreeNodeInfoVM Nogging2
        {
            get
            {
                return _nogging2;
            }
            set
            {
                _nogging2 = value;
            }
        }

        public TreeNodeInfoVM VerticalNogging
        {
            get
            {
                return _verticalNogging;
            }
            set
            {
                _verticalNogging = value;
            }
        }

        public TreeNodeInfoVM CutOpenings
        {
            get
            {
                return _cutOpenings;
            }
            set
            {
                _cutOpenings = value;
            }
        }

        public TreeNodeInfoVM HorAdditionalElements
        {
            get
            {
                return _horAdditionalElements;
            }
            set
            {
                _horAdditionalElements = value;
            }
        }

        /// <summary>
        /// Applied to the tab whose TAG is VerHoleElements, not to a tag spelled like this
        /// property.
        /// </summary>
        public TreeNodeInfoVM VertHolesElements
        {
            get
            {
                return _vertHolesElements;
            }
            set
            {
                _vertHolesElements = value;
            }
        }

        public TreeNodeInfoVM DetailsOnStud
        {
            get
            {
                return _detailsOnStud;
            }
            set
            {
                _detailsOnStud = value;
            }
        }

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get
            {
                return _detailsOnHorElements;
            }
            set
            {
                _detailsOnHorElements = value;
            }
        }

        public TreeNodeInfoVM VerAdditionalElements
        {
            get
            {
                return _verAdditionalElements;
            }
            set
            {
                _verAdditionalElements = value;
            }
        }

        public TreeNodeInfoVM Brace
        {
            get
            {
                return _brace;
            }
            set
            {
                _brace = value;
            }
        }

        /// <summary>
        /// Builds a node set for the given host and material. Chaining to this() first runs every
        /// field initializer and the caption setup, so all nodes exist before the switch. For every
        /// host except WallFrame, a temporary factory instance is built and SetTo(this) replaces
        /// this instance's Ct, Ft and all node references with the factory's. WallFrame keeps the
        /// default nodes and leaves Ct at its default value.
        /// </summary>
        public TreeNodesInfoVM(
            FrameHostType ft,
            StructuralMaterialType mt = StructuralMaterialType.Wood)
            : this()
        {
            // Set before the switch. For non-wall hosts it is overwritten again by SetTo with the
            // factory's own Ft.
            Ft = ft;
            // Example: RoofFrame with Steel ends with roof captions and images, Ct = Wood, Ft =
            // RoofFrame, TAG Nogging and preview key Bridging on both nogging nodes, and nogging
            // images from the RoofFrame folder, because the later host-folder block replaces the
            // bridging images.
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    break;
                case FrameHostType.RoofFrame:
                    { GetRoofInfo().SetTo(this); break; }
                // Any host that is neither WallFrame nor RoofFrame takes the floor layout. Ft
                // therefore ends as FloorFrame after SetTo, even if some other value was passed
                // in.
                default:
                    { GetFloorInfo().SetTo(this); break; }
            }
            // Steel switches both nogging nodes to the bridging image and gives them the TAG
            // Nogging. For non-wall hosts the images are replaced just below by the host-folder
            // images, so only the TAG and preview keys survive there. On wall hosts the bridging
            // images remain.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Sits outside the steel branch, so for every material and host Nogging2's preview key
            // is Bridging after construction. On floor and roof hosts this replaces the prefixed
            // key that GetFloorInfo or GetRoofInfo produced.
            _nogging2.PreviewResourceImage = "Bridging";

            // Non-wall hosts take both nogging images from a subfolder named by ft.ToString(), the
            // enum member name. For example, RoofFrame gives Tree\RoofFrame\Noging.png and
            // Tree\RoofFrame\ContinuousNoging.png. These writes land on the factory's nodes that
            // SetTo has just installed.
            if (ft != FrameHostType.WallFrame)
            {
                var n = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                        @"Forms\Resources\Images\Tree\" + n + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// C# runs field initializers in declaration order before any constructor body, even though
        /// they appear below the constructors. Every node is therefore created and localized for
        /// each new instance before this() or a factory touches it. The caption lookups run only
        /// here, so later changes in localization do not reach an existing instance.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                              @"Forms\Resources\Images\Tree\Common_Settings.png", "CommonSettings", "WallFrame");

        /// <summary>
        /// Starts with a literal caption and the common-settings image. The parameterless
        /// constructor always replaces the caption, and every static factory replaces the image.
        /// Only the plain WallFrame constructor path keeps the image.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                              @"Forms\Resources\Images\Tree\Common_Settings.png", "WallFraming", "OpeningFrame");

        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                       @"Forms\Resources\Images\Tree\Window_Framing.png", "WindowFraming", "WindowFraming");

        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                     @"Forms\Resources\Images\Tree\Door_Framing.png", "DoorFraming", "DoorFraming");

        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                        @"Forms\Resources\Images\Tree\Opening_Framing.png", "OpeningFraming", "OpeningFrame");

        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                     @"Forms\Resources\Images\Tree\L_Connections.png", "LConnection", "OpeningFrame");

        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                     @"Forms\Resources\Images\Tree\T_Connections.png", "TConnection", "OpeningFrame");

        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                     @"Forms\Resources\Images\Tree\Free_End_Connection.png", "FConnection", "OpeningFrame");

        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                     @"Forms\Resources\Images\Tree\V_Connections.png", "VConnection", "OpeningFrame");

        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                 @"Forms\Resources\Images\Tree\Ridge.png", "Ridge", "OpeningFrame");

        /// <summary>
        /// Both horizontal nogging nodes start with the same Noging.png image. The constructor and
        /// the factories later set their images and preview keys apart according to host and
        /// material.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                 @"Forms\Resources\Images\Tree\Noging.png", "Nogging", "Nogging");
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                     @"Forms\Resources\Images\Tree\Noging.png", "Nogging", "Bridging");

        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                 @"Forms\Resources\Images\Tree\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                     @"Forms\Resources\Images\Tree\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                     @"Forms\Resources\Images\Tree\AddHor.png", "Nogging", "AddHorElement");

        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                               @"Forms\Resources\Images\Tree\VerticalHoles.png", "Nogging", "AddVerHoles");

        /// <summary>
        /// DetailsOnStud starts with the vertical-holes image. GetFloorInfo and GetRoofInfo later
        /// point it at the same DetailsOnHorizontal.png image that DetailsOnHorElements uses.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                             @"Forms\Resources\Images\Tree\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                          @"Forms\Resources\Images\Tree\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                 @"Forms\Resources\Images\Tree\AddVer.png", "Nogging", "AddVerElement");

        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""), "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                                                                 @"Forms\Resources\Images\Tree\Bracing.png", "Brace", "Bracing");

        /// <summary>
        /// Sets the captions that depend on global state. Every constructor path and every factory
        /// runs this first, because they all create instances with new TreeNodesInfoVM(...), which
        /// chains here.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // Reads GLOBAL_STATE at construction time, so the wall-framing caption follows the
            // global host state, not the Ft the instance is given later. The caption is the host
            // string, a space, and the localized framing word. When GLOBAL_STATE.IsRoof() returns
            // true, it is replaced by the roof-specific caption.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }


            // Reassigned through the properties after the initializers ran. L, T and V connections
            // get the same keys their initializers used, while FConnection switches from
            // globalCaptionFreeEndConnection to globalCaptionFConnection.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");

        }

        /// <summary>
        /// Builds the floor layout on a fresh instance. It takes images from the FloorFrame
        /// subfolder, uses floor-specific captions for the detail and hole nodes, hides the door
        /// and L/T/V connection nodes, and prefixes preview keys with Floor. Because the instance
        /// is new, the prefix is applied exactly once. Running the prefix block on an already
        /// prefixed node would give FloorFloor... keys.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            var res = new TreeNodesInfoVM();
            res.Ft = FrameHostType.FloorFrame;
            // Ct is fixed to Wood here and the constructor copies it, so a floor or roof host
            // built through the constructor reports Wood even when the material is steel.
            res.Ct = DefaultConfig.Config.ConfigurationType.Wood;
            // Detail nodes share DetailsOnHorizontal.png, and Nogging2 and VerticalNogging share
            // ContinuousNoging.png in this layout.
            res.CommonSettings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\Common_Settings.png";
            res.WallFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\Wall_Framing.png";
            res.WindowFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\Window_Framing.png";
            res.DoorFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\Door_Framing.png";
            res.OpeningFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\Opening_Framing.png";
            res.LConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\L_Connections.png";
            res.TConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\T_Connections.png";
            res.FConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\Free_End_Connection.png";
            res.VConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\V_Connections.png";
            res.Ridge.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\Ridge.png";
            res.Nogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\Noging.png";
            res.Nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            res.Brace.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\Bracing.png";
            res.HorAdditionalElements.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\AddHor.png";
            res.VerAdditionalElements.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\AddVer.png";
            res.CutOpenings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\CutOpenings.png";
            res.DetailsOnHorElements.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
            res.DetailsOnStud.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
            res.VertHolesElements.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\FloorFrame\VerticalHoles.png";
            // Set directly rather than prefixed, so the common-settings preview key is
            // FloorWallFrame whatever the initializer held.
            res.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            res.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            res.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            res.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            res.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            res.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Only these six flags are set. Every other node keeps the visibility it had after
            // construction.
            res.WindowFraming.IsVisible = true;
            res.DoorFraming.IsVisible = false;
            res.Ridge.IsVisible = true;
            res.LConnection.IsVisible = false;
            res.TConnection.IsVisible = false;
            res.VConnection.IsVisible = false;
            res.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // A stored key K becomes FloorK. This matches GetPreviewImage, which for Wood on a
            // non-wall host builds keys such as Floor + OpeningFrame = FloorOpeningFrame.
            var fr = @"Floor";
            res.WallFraming.PreviewResourceImage = fr + res.WallFraming.PreviewResourceImage;
            res.WindowFraming.PreviewResourceImage = fr + res.WindowFraming.PreviewResourceImage;
            res.DoorFraming.PreviewResourceImage = fr + res.DoorFraming.PreviewResourceImage;
            res.OpeningFraming.PreviewResourceImage = fr + res.OpeningFraming.PreviewResourceImage;
            res.LConnection.PreviewResourceImage= fr + res.LConnection.PreviewResourceImage;
            res.TConnection.PreviewResourceImage= fr + res.TConnection.PreviewResourceImage;
            res.FConnection.PreviewResourceImage= fr + res.FConnection.PreviewResourceImage;
            res.VConnection.PreviewResourceImage= fr + res.VConnection.PreviewResourceImage;
            res.Ridge.PreviewResourceImage= fr + res.Ridge.PreviewResourceImage;
            res.Nogging.PreviewResourceImage= fr + res.Nogging.PreviewResourceImage;
            res.Nogging2.PreviewResourceImage= fr + res.Nogging2.PreviewResourceImage;
            res.VerticalNogging.PreviewResourceImage= fr + res.VerticalNogging.PreviewResourceImage;
            // Brace keeps its unprefixed preview key.
            res.Brace.PreviewResourceImage = res.Brace.PreviewResourceImage;
            return res;
        }

        /// <summary>
        /// Follows the same sequence as GetFloorInfo, but uses the RoofFrame image folder, the
        /// RoofWallFrame common preview and a Roof prefix on the preview keys. The detail, hole and
        /// ridge captions reuse the floor-specific localization keys, and the visibility flags
        /// match the floor layout.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            var res = new TreeNodesInfoVM();
            res.Ft = FrameHostType.RoofFrame;
            res.Ct = DefaultConfig.Config.ConfigurationType.Wood;
            res.CommonSettings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\Common_Settings.png";
            res.WallFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\Wall_Framing.png";
            res.WindowFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\Window_Framing.png";
            res.DoorFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\Door_Framing.png";
            res.OpeningFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\Opening_Framing.png";
            res.LConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\L_Connections.png";
            res.TConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\T_Connections.png";
            res.FConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\Free_End_Connection.png";
            res.VConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\V_Connections.png";
            res.Ridge.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\Ridge.png";
            res.Nogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\Noging.png";
            res.Nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
            res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
            res.Brace.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\Bracing.png";
            res.HorAdditionalElements.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\AddHor.png";
            res.VerAdditionalElements.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\AddVer.png";
            res.CutOpenings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\CutOpenings.png";
            res.DetailsOnHorElements.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                $@"Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
            res.DetailsOnStud.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
            res.VertHolesElements.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\RoofFrame\VerticalHoles.png";
            res.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            res.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            res.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            res.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            res.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            res.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            res.WindowFraming.IsVisible = true;
            res.DoorFraming.IsVisible = false;
            res.Ridge.IsVisible = true;
            res.LConnection.IsVisible = false;
            res.TConnection.IsVisible = false;
            res.VConnection.IsVisible = false;
            res.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // Applied once to each node of this new instance, so a stored key K becomes RoofK.
            // Brace again keeps its key unprefixed.
            var fr = @"Roof";
            res.WallFraming.PreviewResourceImage = fr + res.WallFraming.PreviewResourceImage;
            res.WindowFraming.PreviewResourceImage = fr + res.WindowFraming.PreviewResourceImage;
            res.DoorFraming.PreviewResourceImage = fr + res.DoorFraming.PreviewResourceImage;
            res.OpeningFraming.PreviewResourceImage = fr + res.OpeningFraming.PreviewResourceImage;
            res.LConnection.PreviewResourceImage = fr + res.LConnection.PreviewResourceImage;
            res.TConnection.PreviewResourceImage = fr + res.TConnection.PreviewResourceImage;
            res.FConnection.PreviewResourceImage = fr + res.FConnection.PreviewResourceImage;
            res.VConnection.PreviewResourceImage = fr + res.VConnection.PreviewResourceImage;
            res.Ridge.PreviewResourceImage = fr + res.Ridge.PreviewResourceImage;
            res.Nogging.PreviewResourceImage = fr + res.Nogging.PreviewResourceImage;
            res.Nogging2.PreviewResourceImage = fr + res.Nogging2.PreviewResourceImage;
            res.VerticalNogging.PreviewResourceImage = fr + res.VerticalNogging.PreviewResourceImage;
            res.Brace.PreviewResourceImage = res.Brace.PreviewResourceImage;
            return res;
        }

        /// <summary>
        /// Base layout for the wood-log family; GetSidingInfo, and through it GetVerticalSidingInfo
        /// and GetBattenInfo, start from its result. It is built through the WallFrame constructor
        /// path, so neither the floor nor the roof factory runs and Ft is WallFrame. Ct becomes
        /// WoodLog, images come from the Log folder, and many preview keys become LogOpeningFrame.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Wood material means the steel bridging setup is not applied. The constructor still
            // leaves Nogging2's preview key as Bridging, which the assignments below replace with
            // LogOpeningFrame.
            var res = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Wood);

            res.Ct = DefaultConfig.Config.ConfigurationType.WoodLog;

            res.CommonSettings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\Common_Settings.png";
            res.CommonSettings.PreviewResourceImage = "LogWallFrame";
            res.WallFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\Wall_Framing.png";
            res.WindowFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\Window_Framing.png";
            res.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            res.DoorFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\Door_Framing.png";
            res.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            res.OpeningFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\Opening_Framing.png";
            res.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            res.LConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\L_Connections.png";
            res.TConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\T_Connections.png";
            res.FConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\Free_End_Connection.png";
            res.VConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\V_Connections.png";
            res.Ridge.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\Ridge.png";
            res.Nogging.PreviewResourceImage = "LogOpeningFrame";
            res.Nogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\Noging.png";
            res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            res.Nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\Noging.png";
            res.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
            // Literal, unlocalized caption. GetSidingInfo and GetBattenInfo replace it on their
            // layouts.
            res.Nogging.DisplayName = "Wood Log";
            res.Brace.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Log\Bracing.png";

            // Log visibility: brace, ridge, cut openings, detail and vertical-hole nodes are
            // hidden, while all four connection nodes and both additional-element nodes are shown.
            // Nodes not listed here, such as the nogging and window framing nodes, keep their
            // values from construction.
            res.Brace.IsVisible = false;
            res.Ridge.IsVisible = false;
            res.LConnection.IsVisible = true;
            res.TConnection.IsVisible = true;
            res.VConnection.IsVisible = true;
            res.FConnection.IsVisible = true;
            res.CutOpenings.IsVisible = false;
            res.HorAdditionalElements.IsVisible = true;
            res.DetailsOnStud.IsVisible = false;
            res.VerAdditionalElements.IsVisible = true;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;
            // These later assignments override earlier ones in this method. The door preview key
            // ends as LogWallFraming_Bottom_Plate_Cut instead of LogOpeningFrame, and Nogging2
            // ends with the generic Tree\Noging.png image instead of the Log one.
            res.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            res.LConnection.PreviewResourceImage = "LogOpeningFrame";
            res.TConnection.PreviewResourceImage = "LogOpeningFrame";
            res.FConnection.PreviewResourceImage = "LogOpeningFrame";
            res.VConnection.PreviewResourceImage = "LogOpeningFrame";
            res.Nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Noging.png";
            return res;
        }

        /// <summary>
        /// Nailer layout on the WallFrame constructor path, with Ct taken from cf. GetPreviewImage
        /// therefore uses an empty prefix unless cf is VerticalSiding, WoodLog, Siding or Batting,
        /// because Wood on a wall host also yields no prefix. Images come from the Nail folder.
        /// Apart from CommonSettings, the preview keys stay as the constructor left them.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, DefaultConfig.Config.ConfigurationType cf)
        {
            var res = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Wood);

            res.Ct = cf;

            res.CommonSettings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\Common_Settings.png";
            res.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            res.WallFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\Wall_Framing.png";
            res.WindowFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\Window_Framing.png";
            res.DoorFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\Door_Framing.png";
            res.OpeningFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\Opening_Framing.png";
            res.LConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\L_Connections.png";
            res.TConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\T_Connections.png";
            res.FConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\Free_End_Connection.png";
            res.VConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\V_Connections.png";
            res.Ridge.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\Ridge.png";
            res.Nogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\Noging.png";
            res.Nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\Noging.png";
            res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\SecondaryNoging.png";
            res.Brace.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Nail\Bracing.png";

            res.Brace.IsVisible = false;
            // Hidden only when GLOBAL_STATE.IsConcreteTool() is true and
            // GLOBAL_SETTINGS.OPEN_ALL_TREE is false; shown otherwise.
            res.Nogging.IsVisible = IsHorizontalNoggingVisible(res.Ct);
            res.Nogging2.IsVisible = true;
            res.TConnection.IsVisible = false;
            res.DetailsOnStud.IsVisible = false;
            res.CutOpenings.IsVisible = false;
            res.HorAdditionalElements.IsVisible = true;
            res.VerAdditionalElements.IsVisible = true;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;
            // This final assignment leaves the T-connection node visible.
            res.TConnection.IsVisible = true;
            return res;
        }


        /// <summary>
        /// Layers on GetSidingInfo, which itself starts from GetLogInfo. Ct is Siding while those
        /// branches run and becomes VerticalSiding only afterwards. Their visibility helpers depend
        /// only on IsConcreteVisible, so that order does not change visibility. This method then
        /// overrides the common, opening, connection and door preview keys with VerticalSiding
        /// keys.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            var res = GetSidingInfo(ft);
            res.Ct = DefaultConfig.Config.ConfigurationType.VerticalSiding;
            res.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            res.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            res.Nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\Noging.png";
            res.Nogging.PreviewResourceImage = "LogOpeningFrame";
            res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
            res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
            // CommonSettings uses the same VerticalNoging.png as the vertical nogging node for
            // wall and non-wall hosts alike. This replaces the Log or Flooring image chosen
            // earlier.
            res.CommonSettings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
            return res;
        }

        /// <summary>
        /// Siding layout built on GetLogInfo with Ct set to Siding. The ft argument selects one of
        /// two branches. Non-wall hosts take images from a Floor_Flooring or Roof_Flooring folder
        /// and use flooring captions, while wall hosts keep the Log images and adjust the nogging
        /// and connection previews. The tail after both branches sets the visibility shared by
        /// both.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            var res = GetLogInfo(ft);
            res.Ct = DefaultConfig.Config.ConfigurationType.Siding;
            res.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            res.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Flooring");
            res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");
            // Any host other than WallFrame counts as floor unless it is RoofFrame. Example:
            // RoofFrame gives n = Roof, so Ridge uses Tree\Roof_Flooring\Ridge.png.
            if (ft != FrameHostType.WallFrame)
            {
                var n = @"Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    n = @"Roof";
                }
                res.CommonSettings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\Common_Settings.png";
                res.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                res.WallFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\Wall_Framing.png";
                res.WindowFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\Window_Framing.png";
                res.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                res.DoorFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\Door_Framing.png";
                res.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                res.OpeningFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\Opening_Framing.png";
                res.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                res.LConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\L_Connections.png";
                res.TConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\T_Connections.png";
                res.FConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\Free_End_Connection.png";
                res.VConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\V_Connections.png";
                res.Ridge.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\Ridge.png";
                res.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the folder's Common_Settings.png image, and
                // the vertical nogging node uses FLFlooring.png.
                res.Nogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\Common_Settings.png";
                res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                res.Nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\Common_Settings.png";
                res.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Flooring\FLFlooring.png";
                res.Nogging2.DisplayName = "Flooring";
                res.Brace.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                   @"Forms\Resources\Images\Tree\" + n + @"_Flooring\Bracing.png";
                res.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // Non-wall siding hides the door and the L, T and V connection nodes, and shows
                // free-end, wall, window and both nogging rows. Brace is hidden here, but the tail
                // below reassigns Brace and Ridge, so both end up following IsConcreteVisible.
                res.WallFraming.IsVisible = true;
                res.WindowFraming.IsVisible = true;
                res.DoorFraming.IsVisible = false;
                res.LConnection.IsVisible = false;
                res.FConnection.IsVisible = true;
                res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
                res.VConnection.IsVisible = false;
                res.TConnection.IsVisible = false;
                res.Nogging2.IsVisible = true;
                res.Brace.IsVisible = false;
                res.VerticalNogging.IsVisible = true;
                res.Nogging.IsVisible = IsHorizontalNoggingVisible(res.Ct);
                // Set after the caption assigned at the top of the method. On non-wall hosts the
                // nogging node therefore shows the transverse-flooring caption and VerticalNogging
                // the longitudinal one.
                res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                res.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // Additional-element and cut-opening images come from the n + Frame folder, for
                // example Tree\FloorFrame\AddVer.png. These are the same folders GetFloorInfo and
                // GetRoofInfo use, not the Flooring set.
                res.VerAdditionalElements.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                       @"Forms\Resources\Images\Tree\" + n + $@"Frame\AddVer.png";
                res.HorAdditionalElements.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                     @"Forms\Resources\Images\Tree\" + n + $@"Frame\AddHor.png";
                res.CutOpenings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                     @"Forms\Resources\Images\Tree\" + n + $@"Frame\CutOpenings.png";
            }
            else
            {
                // Wall siding keeps the Log images for most nodes. VerticalNogging ends with
                // VerticalSiding\VerticalNoging.png because the second assignment below is the
                // last. The connection previews switch to LogOpeningFrame, and the L, T and F
                // connections are shown.
                res.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
                res.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                res.Nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\Noging.png";
                res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
                res.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                res.LConnection.PreviewResourceImage = "LogOpeningFrame";
                res.TConnection.PreviewResourceImage = "LogOpeningFrame";
                res.FConnection.PreviewResourceImage = "LogOpeningFrame";
                res.VConnection.PreviewResourceImage = "LogOpeningFrame";
                res.LConnection.IsVisible = true;
                res.FConnection.IsVisible = true;
                res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
                res.TConnection.IsVisible = true;
            }

            // Runs for both branches and decides the final visibility of cut openings, additional
            // elements, detail nodes and vertical holes. Cut openings end visible on siding even
            // though GetLogInfo hid them.
            res.CutOpenings.IsVisible = true;
            res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
            res.HorAdditionalElements.IsVisible = true;
            res.VerAdditionalElements.IsVisible = true;
            res.Brace.IsVisible = IsBraceVisible(res.Ct);
            res.DetailsOnStud.IsVisible = false;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;
            return res;
        }

        /// <summary>
        /// The ridge, brace and horizontal-nogging helpers each return IsConcreteVisible(), so
        /// these three flags always change together.
        /// </summary>
        private static bool IsRidgeVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsBraceVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }


        private static bool IsHorizontalNoggingVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Returns false only when GLOBAL_STATE.IsConcreteTool() is true and
        /// GLOBAL_SETTINGS.OPEN_ALL_TREE is false; every other combination gives true.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// Batten layout on top of GetSidingInfo, with Ct changed to Batting after the siding
        /// branches have run. Opening, nogging and connection previews are first set to
        /// BattenOpeningFrame. Non-wall hosts then take images from a Floor_Batten or Roof_Batten
        /// folder, while wall hosts use HorizontalNailer images and nailer captions.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            var res = GetSidingInfo(ft);
            res.Ct = DefaultConfig.Config.ConfigurationType.Batting;
            res.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            res.Nogging.DisplayName = "Flooring";
            res.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            res.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            res.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            res.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            if (ft != FrameHostType.WallFrame)
            {
                var n = @"Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    n = @"Roof";
                }
                res.CommonSettings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                @"Forms\Resources\Images\Tree\" + n + $@"_Batten\Common_Settings.png";
                res.WallFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\Wall_Framing.png";
                res.WindowFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\Window_Framing.png";
                res.DoorFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\Door_Framing.png";
                res.OpeningFraming.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\Opening_Framing.png";
                res.LConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\L_Connections.png";
                res.TConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\T_Connections.png";
                res.FConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\Free_End_Connection.png";
                res.VConnection.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\V_Connections.png";
                res.Ridge.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\Ridge.png";
                res.Nogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\Noging.png";
                res.Nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + $@"_Batten\Noging.png";
                res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\" + n + @"Frame\ContinuousNoging.png";
                res.Brace.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                   @"Forms\Resources\Images\Tree\" + n + @"_Batten\Bracing.png";
                // Non-wall batten: the L, T and F connection previews become BattenFreeEnd,
                // overriding the BattenOpeningFrame set above. The second horizontal nogging node
                // is hidden and the free-end and vertical nogging nodes are shown.
                res.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                res.Nogging.DisplayName = "Batten";
                res.LConnection.PreviewResourceImage = "BattenFreeEnd";
                res.TConnection.PreviewResourceImage = "BattenFreeEnd";
                res.FConnection.PreviewResourceImage = "BattenFreeEnd";
                res.WallFraming.IsVisible = true;
                res.LConnection.IsVisible = false;
                res.FConnection.IsVisible = true;
                res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
                res.TConnection.IsVisible = false;
                res.Nogging2.IsVisible = false;
                res.VerticalNogging.IsVisible = true;

            }
            else
            {
                // Wall batten: Nogging and CommonSettings both end with
                // HorizontalNailer\Noging.png, Nogging2 uses the generic Noging.png, and
                // VerticalNogging uses the Log secondary image. The two nogging captions come from
                // the horizontal-nailer keys.
                res.VerticalNogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
                res.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                res.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                res.Nogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\Noging.png";
                res.Nogging.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                res.CommonSettings.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                res.Nogging2.ResourceImage = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\" +
                    @"Forms\Resources\Images\Tree\Noging.png";
                res.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                res.LConnection.IsVisible = true;
                res.FConnection.IsVisible = true;
                res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
            }
            // Runs for both hosts and replaces the vertical-siding caption that GetSidingInfo set.
            res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return res;
        }

        /// <summary>
        /// Copies Ct, Ft and all twenty node references onto TreeInfo through its setters. Nothing
        /// is cloned, so afterwards both instances share the same TreeNodeInfoVM objects. A null
        /// target is ignored. The parameterized constructor uses this to adopt a factory's nodes.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;
                TreeInfo.Ridge = this.Ridge;
                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;
                TreeInfo.Brace = this.Brace;
                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }

        }

        /// <summary>
        /// Applies each node's caption, image and visibility to the first tab whose TAG matches. A
        /// tag with no matching tab changes nothing, because FirstOrDefault yields null and the
        /// private overload skips it. Among duplicate-tagged tabs only the first is updated. Each
        /// lookup has its own try, so one failure, such as FirstOrDefault throwing on a null
        /// collection, does not stop the other lookups.
        /// </summary>
        internal void SetTo(Wpf.Extensions.ObservableCollections.ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "CommonSettings"; }), CommonSettings);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "WallFraming"; }), WallFraming);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "WindowFraming"; }), WindowFraming);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "DoorFraming"; }), DoorFraming);
                }
                catch { }


                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "OpeningFraming"; }), OpeningFraming);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "LConnection"; }), LConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "TConnection"; }), TConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "FConnection"; }), FConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "VConnection"; }), VConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "Ridge"; }), Ridge);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "Nogging"; }), Nogging);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "Nogging2"; }), Nogging2);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "VerticalNogging"; }), VerticalNogging);
                }
                catch { }

                // Tabs tagged Bridging and Bridging2 receive the same nodes as Nogging and
                // Nogging2. Whichever tag naming the tab collection uses, the nogging captions and
                // images reach it.
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "Bridging"; }), Nogging);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "Bridging2"; }), Nogging2);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "CutOpenings"; }), CutOpenings);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "Brace"; }), Brace);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "HorAdditionalElements"; }), HorAdditionalElements);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "VerAdditionalElements"; }), VerAdditionalElements);
                }
                catch { }
                // The tab tag here is VerHoleElements, which is also one of the tags SetTabNames
                // skips.
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "VerHoleElements"; }), VertHolesElements);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "DetailsOnHorElements"; }), DetailsOnHorElements);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault((x) => { return x.TAG == "DetailsOnStud"; }), DetailsOnStud);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Writes the node's DisplayName and ResourceImage onto the tab's Name and
        /// ImageResourceName. A null tab is skipped. A null node throws at the first read, before
        /// the tab is touched, and the catch swallows the exception.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        // Visibility is copied only when OPEN_ALL_TREE is false. With that flag
                        // on, each tab keeps whatever visibility it already has, even for nodes a
                        // factory hid.
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Получает изображение для предпросмотра в зависимости от типа конфигурации Ct и тега tag.
        /// </summary>
        /// <param name="tag">Тэг для определения типа изображения.</param>
        /// <returns>Ресурс изображения в виде строки.</returns>
        /// <remarks>
        /// Метод использует конфигурацию Ct для определения типа сайдинга (Vertical Siding, Log/Siding, Batten, Floor) и формирует соответствующий ресурс изображения.
        /// </remarks>
        public string GetPreviewImage(string tag, Mark.StudType studType)
        {
            // Stays empty for Wood on a wall host and for any configuration type the switch does
            // not list, such as other values GetNailerInfo may store from its cf argument.
            string res = "";
            // Определяем тип сайдинга на основе конфигурации Ct.
            switch (Ct)
            {
                case DefaultConfig.Config.ConfigurationType.VerticalSiding:
                    {
                        res = "VerticalSiding";
                        break;
                    }

                // WoodLog and Siding share the Log prefix, which matches the Log... keys that
                // GetLogInfo and GetSidingInfo store on their nodes.
                case DefaultConfig.Config.ConfigurationType.WoodLog:
                case DefaultConfig.Config.ConfigurationType.Siding:
                    {
                        res = "Log";
                        break;
                    }

                case DefaultConfig.Config.ConfigurationType.Batting:
                    {
                        res = "Batten";
                        break;
                    }
                // Only WallFrame is excluded, so roof hosts also get the Floor prefix. Example: Ct
                // = Wood, Ft = RoofFrame, tag DoorFraming and KingStud yield
                // FloorDoorFraming_King_Studs.
                case DefaultConfig.Config.ConfigurationType.Wood:
                    {
                        // Если тип фрейма не WallFrame, то изображение берётся для пола.
                        if (Ft != FrameHostType.WallFrame)
                        {
                            res = @"Floor";
                        }
                        break;
                    }
            }
            // Определяем изображение проёма на основе переданного тега.
            try
            {
                // Every branch of this switch returns, so the return after the try is reached only
                // when something inside throws, such as a null node whose preview key a default
                // branch reads. A null tag falls through to the default branch.
                switch (tag)
                {
                    case "OpeningFraming":
                    case "WindowFraming":
                        {
                            // Window and generic openings share the window keys. Example: Ct =
                            // Batting, tag WindowFraming and KingStud give
                            // BattenWindowFraming_King_Studs. Stud types not listed return the
                            // window node's stored preview key, which already carries any factory
                            // prefix, instead of res plus a suffix.
                            switch (studType)
                            {
                                case Mark.StudType.HeaderStud:
                                case Mark.StudType.TopSupportHeaderStud:
                                    return res + "WindowFraming_Header";

                                case Mark.StudType.KingStud:
                                    return res + "WindowFraming_King_Studs";

                                case Mark.StudType.SillStud:
                                    return res + "WindowFraming_Sill";

                                case Mark.StudType.TrimmerStud:
                                    return res + "WindowFraming_Trimmer_Studs";

                                case Mark.StudType.TopTrimmerStud:
                                    return res + "WindowFraming_Top_Trimmer_Studs";

                                case Mark.StudType.BottomCripleStud:
                                    return res + "WindowFraming_Bottom_Cripple_Studs";

                                case Mark.StudType.TopCrippleStud:
                                    return res + "WindowFraming_Top_Cripple_Studs";

                                case Mark.StudType.BottomTrimmerStud:
                                    return res + "WindowFraming_Bottom_Trimmer_Studs";
                                default:
                                    return WindowFraming.PreviewResourceImage;
                            }
                        }
                    case "DoorFraming":
                        {
                            // Door sills reuse the window sill key, so Ct = WoodLog gives
                            // LogWindowFraming_Sill. Bottom trimmer, bottom cripple and unlisted
                            // stud types return the door node's stored key, for example
                            // LogWallFraming_Bottom_Plate_Cut after GetLogInfo.
                            switch (studType)
                            {
                                case Mark.StudType.HeaderStud:
                                case Mark.StudType.TopSupportHeaderStud:
                                    return res + "DoorFraming_Header";

                                case Mark.StudType.KingStud:
                                    return res + "DoorFraming_King_Studs";

                                case Mark.StudType.SillStud:
                                    return res + "WindowFraming_Sill";

                                case Mark.StudType.TrimmerStud:
                                    return res + "DoorFraming_Trimmer_Studs";

                                case Mark.StudType.TopTrimmerStud:
                                    return res + "DoorFraming_Top_Trimmer_Studs";

                                case Mark.StudType.TopCrippleStud:
                                    return res + "DoorFraming_Top_Cripple_Studs";

                                case Mark.StudType.BottomTrimmerStud:
                                case Mark.StudType.BottomCripleStud:
                                default:
                                    return DoorFraming.PreviewResourceImage;
                            }
                        }

                    default:
                        {
                            // Определяем тип стойки в зависимости от переданного studType.
                            switch (studType)
                            {
                                // WallEndFEnd and any stud type not listed give res +
                                // OpeningFrame, for example FloorOpeningFrame for Wood on a
                                // non-wall host or just OpeningFrame for Wood on a wall host.
                                case Mark.StudType.WallEndFEnd:
                                default:
                                    return res + "OpeningFrame";

                                case Mark.StudType.TopStud:
                                    return res + "WallFraming_Top_Plate";

                                // The tag selects the bottom-plate variant here, because tags
                                // routed to this branch are not opening tags. The two plate-cut
                                // tags get their own keys, and any other tag gets the plain
                                // WallFraming_Bottom_Plate key.
                                case Mark.StudType.BottomStud:
                                    switch (tag)
                                    {
                                        case "Bottom_Plate_Cut":
                                            return res + "WallFraming_Bottom_Plate_Cut";

                                        case "Bottom_Plate__Not_Cut":
                                            return res + "WallFraming_Bottom_Plate__Not_Cut";

                                        default:
                                            return res + $"WallFraming_Bottom_Plate";
                                    }

                                // Appends the caller's tag as is. Example: Ct = WoodLog with tag
                                // Nogging gives LogNogging.
                                case Mark.StudType.NoggingStud:
                                    return res + tag;

                                case Mark.StudType.VerticalStud:
                                    return res + "WallFraming_Vertical_Stud";
                            }
                        }
                }
            }
            catch { }
            // Fallback used only after an exception. It returns the opening node's stored preview
            // key, which already includes any prefix the factory applied.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the rule-parameter entries inside each tab, not the tab itself, from their stud
        /// type, Ct and mt. Skipped are tabs tagged DetailsOnHorElements, VerHoleElements,
        /// DetailsOnStud, AdditionalDetails or HorAdditionalElements, tabs with a null provider
        /// list, and null tabs. Entries of double-tab opening providers also have the nested lists
        /// inside their rule parameters renamed the same way. Each tab runs in its own try, so an
        /// exception stops only that tab.
        /// </summary>
        public void SetTabNames(Wpf.Extensions.ObservableCollections.ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (NameIRuleParameterProviderExtended treeTab in treeTabs)
                    {
                        try
                        {
                            // The null-conditional also passes over null tabs. The tag test below
                            // has no braces, so it guards only the foreach over the provider's
                            // entries.
                            if (treeTab?.RuleParamProvider != null)
                            {
                                if (treeTab.TAG != "DetailsOnHorElements"
                                    && treeTab.TAG != "VerHoleElements"
                                    && treeTab.TAG != "DetailsOnStud"
                                && treeTab.TAG != "AdditionalDetails"
                                 && treeTab.TAG != "HorAdditionalElements")
                                    foreach (var part in treeTab.RuleParamProvider)
                                    {
                                        // CustomDisplayName entries are skipped entirely,
                                        // including the nested-list pass below.
                                        if (part.TAG != "CustomDisplayName")
                                        {
                                            // These three tags are excluded from renaming only. A
                                            // double-tab provider carrying one of them still has
                                            // its nested lists processed below.
                                            if (part.TAG != "CustomHeaderSill"
                                                && part.TAG != "JoinedOpeningBottomTrimmer"
                                                && part.TAG != "JoinedTrimmerCustomType")
                                            {
                                                // Example: an entry whose StudsType is INVALID gets
                                                // its own GroupName back. Otherwise the
                                                // StudTypeUtilities name for its stud type, this
                                                // instance's Ct and mt is used when it is not blank.
                                                var tabName = GetTabName(this.Ct, part.TAG, part.GroupName, part.StudsType, mt);
                                                var noggingInfo = part as DefaultConfig.ViewModel.NoggingInfoVM;
                                                // Nogging entries get a suffix. NoggingInfoVM
                                                // appends the string
                                                // NoggingInfoVM.GetRomanNumberFromIndexSkipFirst
                                                // returns for its Index, and NoggingBlockVm appends
                                                // its GetIndexString(). The NoggingInfoVM test comes
                                                // first. All other entries get the bare name.
                                                if (noggingInfo != null)
                                                {
                                                    part.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfo.Index);
                                                }
                                                else
                                                {
                                                    var noggingBlock = part as DefaultConfig.ViewModel.Noggings.NoggingBlockVm;
                                                    if (noggingBlock != null)
                                                    {
                                                        part.DisplayName = tabName + noggingBlock.GetIndexString();
                                                    }
                                                    else
                                                    {
                                                        part.DisplayName = tabName;
                                                    }
                                                }
                                            }
                                            // The pattern match binds the provider so its
                                            // RuleParameters can be walked. A failure anywhere in
                                            // the nested pass is caught here, so the remaining
                                            // entries of the same tab are still processed.
                                            if (part is DefaultConfig.ViewModel.Openings.DoubleTabOpeningRuleParameterProviderBase doubleTabProvider)
                                            {
                                                try
                                                {
                                                    foreach (var ruleParameter in doubleTabProvider.RuleParameters)
                                                    {
                                                        // The as-cast yields null for values of any other
                                                        // type, so ordinary scalar parameters are passed
                                                        // over without an exception. Null items inside a
                                                        // list are skipped below.
                                                        var list = ruleParameter.ValueObject as Wpf.Extensions.ObservableCollections.ObservableCollectionEx<DefaultConfig.IRuleParameterExtendedProvider>;
                                                        if (list != null)
                                                        {
                                                            foreach (var listPart in list)
                                                            {
                                                                if (listPart != null)
                                                                {
                                                                    // Nested entries exclude only CustomHeaderSill and
                                                                    // CustomDisplayName. JoinedOpeningBottomTrimmer and
                                                                    // JoinedTrimmerCustomType entries inside a list are
                                                                    // therefore renamed, unlike at the top level.
                                                                    if (listPart.TAG != "CustomHeaderSill"
                                                                        && listPart.TAG != "CustomDisplayName")
                                                                    {
                                                                        var tabName = GetTabName(this.Ct, listPart.TAG, listPart.GroupName, listPart.StudsType, mt);
                                                                        var noggingInfo = listPart as DefaultConfig.ViewModel.NoggingInfoVM;
                                                                        if (noggingInfo != null)
                                                                        {
                                                                            listPart.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfo.Index);
                                                                        }
                                                                        else
                                                                        {
                                                                            var noggingBlock = listPart as DefaultConfig.ViewModel.Noggings.NoggingBlockVm;
                                                                            if (noggingBlock != null)
                                                                            {
                                                                                listPart.DisplayName = tabName + noggingBlock.GetIndexString();
                                                                            }
                                                                            else
                                                                            {
                                                                                listPart.DisplayName = tabName;
                                                                            }
                                                                        }

                                                                    }

                                                                }
                                                            }

                                                        }
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the StudTypeUtilities name for a valid stud type when it is not blank. An
        /// INVALID stud type, a null, empty or whitespace result, or an exception in the lookup all
        /// fall back to defaultValue, which both callers pass as the entry's GroupName.
        /// </summary>
        private string GetTabName(DefaultConfig.Config.ConfigurationType ct, string tabTag, string defaultValue, Mark.StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != Mark.StudType.INVALID)
                {
                    var val = Mark.StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        return val;
                    }
                }
            }
            catch { }
            return defaultValue;
        }
    }
}
