/*
 * Checks the tree of configuration nodes that TreeNodesInfoVM builds for a frame host and
 * material: captions, icon paths, preview image names and which nodes are visible. The static
 * factories for log, nailer, siding, vertical siding and batten give trees tagged with their
 * configuration type. SetTo and SetTabNames carry the tree onto tabs matched by TAG, and
 * GetPreviewImage picks a preview from a tag, a stud type and the configuration. The global host
 * type, the concrete tool flag and the open-all-tree setting change the results, so
 * FramingTestState puts them back after each test.
 */
using Autodesk.Revit.DB.Structure;
using TalreRio.Revit.FramingExtensions4D.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses;
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using TalreRio.Revit.FramingExtensions4D.Classes.Mark;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using TalreRio.Revit.FramingExtensions4D.Forms;
using TalreRio.Revit.FramingExtensions4D.Forms.RP;
using TalreRio.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace TalreRio.Tests;

public class FramingTreeTests : FramingTestState
{
    /// <summary>
    /// This is the pack URI of the tree icons. An icon path is this prefix plus an optional
    /// subfolder for the host or configuration, such as FloorFrame or Log, plus the file name.
    /// </summary>
    private const string Tree = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\";

    [Fact]
    public void FloorTreeHasFloorCaptionsImagesAndNodes()
    {
        // The global host type is set to match the tree's frame host; FramingTestState resets it
        // to Wall afterwards.
        GLOBAL_STATE.FRAME_HOST_TYPE = BuildingComponentType.Floor;

        var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);

        Assert.Equal(FrameHostType.FloorFrame, tree.Ft);
        Assert.Equal("Floor Framing", tree.WallFraming.DisplayName);
        Assert.Equal("Ridge", tree.Ridge.DisplayName);
        Assert.Equal("Service Holes in Joists", tree.CutOpenings.DisplayName);
        Assert.Equal(Tree + @"FloorFrame\Common_Settings.png", tree.CommonSettings.ResourceImage);
        Assert.Equal(Tree + @"FloorFrame\Noging.png", tree.Nogging.ResourceImage);
        // Preview names are bare resource names, not pack URIs, made of a host prefix and an
        // element name, here FloorOpeningFrame for the wall framing node.
        Assert.Equal("FloorOpeningFrame", tree.WallFraming.PreviewResourceImage);
        // Floor trees hide the door framing node but show the ridge.
        Assert.False(tree.DoorFraming.IsVisible);
        Assert.True(tree.Ridge.IsVisible);
    }

    [Fact]
    public void RoofAndSteelWallTrees()
    {
        GLOBAL_STATE.FRAME_HOST_TYPE = BuildingComponentType.Roof;
        var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);
        Assert.Equal("Rafters, Top and Bottom Plates", roof.WallFraming.DisplayName);
        Assert.Equal(Tree + @"RoofFrame\Common_Settings.png", roof.CommonSettings.ResourceImage);
        Assert.Equal(Tree + @"RoofFrame\ContinuousNoging.png", roof.Nogging2.ResourceImage);

        GLOBAL_STATE.FRAME_HOST_TYPE = BuildingComponentType.Wall;
        // Steel wall trees use bridging in place of nogging, in both the icon and the preview.
        // They also take icons from the tree root, with no host subfolder.
        var steel = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
        Assert.Equal("Wall Framing", steel.WallFraming.DisplayName);
        Assert.Equal(Tree + "Bridging.png", steel.Nogging.ResourceImage);
        Assert.Equal("Bridging", steel.Nogging.PreviewResourceImage);
        Assert.Equal(Tree + "Common_Settings.png", steel.CommonSettings.ResourceImage);
        Assert.True(steel.DoorFraming.IsVisible);
    }

    [Fact]
    public void LogAndNailerTrees()
    {
        // GetLogInfo builds a tree tagged WoodLog. It renames the nogging node to Wood Log, hides
        // braces, shows L connections and takes icons from the Log subfolder.
        var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
        Assert.Equal(Config.ConfigurationType.WoodLog, log.Ct);
        Assert.Equal("Wood Log", log.Nogging.DisplayName);
        Assert.Equal(Tree + @"Log\Common_Settings.png", log.CommonSettings.ResourceImage);
        Assert.False(log.Brace.IsVisible);
        Assert.True(log.LConnection.IsVisible);

        // Nailer previews join Nailer and the frame host, giving NailerWallFrame, and the icons
        // come from the Nail subfolder.
        var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.Wood);
        Assert.Equal("NailerWallFrame", nailer.CommonSettings.PreviewResourceImage);
        Assert.Equal(Tree + @"Nail\Noging.png", nailer.Nogging.ResourceImage);
        Assert.True(nailer.Nogging.IsVisible);
        Assert.False(nailer.Brace.IsVisible);
    }

    [Fact]
    public void SidingTreesOnWallsAndFloorsAndForConcreteTools()
    {
        var wall = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
        Assert.Equal(Config.ConfigurationType.Siding, wall.Ct);
        Assert.Equal("Siding", wall.Nogging.DisplayName);
        // The second nogging node of a siding tree previews the not-alternating image.
        Assert.Equal("NoggingNotAlternating", wall.Nogging2.PreviewResourceImage);
        Assert.True(wall.Ridge.IsVisible);

        // On floors, siding becomes flooring: the nogging node is transverse, the vertical nogging
        // node is longitudinal, and icons come from Floor_Flooring.
        var floor = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
        Assert.Equal("Transverse Flooring", floor.Nogging.DisplayName);
        Assert.Equal("Longitudinal Flooring", floor.VerticalNogging.DisplayName);
        Assert.Equal(Tree + @"Floor_Flooring\Common_Settings.png", floor.CommonSettings.ResourceImage);
        Assert.False(floor.DoorFraming.IsVisible);

        // With the concrete tool on, the wall siding tree hides the ridge node, but the
        // open-all-tree setting shows it again, so the setting wins over the tool.
        GLOBAL_STATE.CONCRETE_TOOL = true;
        Assert.False(TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).Ridge.IsVisible);
        GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
        Assert.True(TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).Ridge.IsVisible);
    }

    [Fact]
    public void VerticalSidingAndBattenTrees()
    {
        // Vertical siding uses its vertical nogging icon for the common settings node.
        var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
        Assert.Equal(Config.ConfigurationType.VerticalSiding, vertical.Ct);
        Assert.Equal(Tree + @"VerticalSiding\VerticalNoging.png", vertical.CommonSettings.ResourceImage);
        Assert.Equal("VerticalSidingWallFrame", vertical.CommonSettings.PreviewResourceImage);

        // Batten trees depend on the host. On roofs the nogging node is Batten and the second
        // nogging node is hidden, while on walls the nogging nodes become horizontal nailers and
        // vertical nogging.
        var roof = TreeNodesInfoVM.GetBattenInfo(FrameHostType.RoofFrame);
        Assert.Equal(Config.ConfigurationType.Batting, roof.Ct);
        Assert.Equal("Batten", roof.Nogging.DisplayName);
        Assert.Equal(Tree + @"Roof_Batten\Common_Settings.png", roof.CommonSettings.ResourceImage);
        Assert.False(roof.Nogging2.IsVisible);

        var wall = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
        Assert.Equal("Horizontal Nailer", wall.Nogging.DisplayName);
        Assert.Equal("Horizontal Nailer 2", wall.Nogging2.DisplayName);
        Assert.Equal("Vertical Nogging", wall.VerticalNogging.DisplayName);
    }

    [Fact]
    public void TreeIsAppliedToTheTabsByTheirTags()
    {
        var tree = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
        // Tabs are matched to nodes by TAG. WallFraming and Brace match nodes of the same name,
        // while Bridging matches the nogging node, as the Wood Log name below shows. An unknown
        // tag leaves the tab as it was.
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
        {
            new() { TAG = "WallFraming" }, new() { TAG = "Brace" }, new() { TAG = "Bridging" }, new() { TAG = "Unknown", Name = "kept" }
        };

        tree.SetTo(tabs);

        Assert.Equal("Wall Framing", tabs[0].Name);
        Assert.Equal(Tree + @"Log\Wall_Framing.png", tabs[0].ImageResourceName);
        // Braces are hidden in log trees, so the Brace tab is hidden too.
        Assert.False(tabs[1].IsVisible);
        Assert.Equal("Wood Log", tabs[2].Name);
        Assert.Equal("kept", tabs[3].Name);

        // With open-all-tree on, SetTo shows the Brace tab even though the log tree hides it.
        GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
        var brace = new NameIRuleParameterProviderExtended { TAG = "Brace" };
        tree.SetTo(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { brace });
        Assert.True(brace.IsVisible);
    }

    [Fact]
    public void TabsAreNamedByStudTypeWithTheirIndex()
    {
        // A stud-type tab is named from its stud type and its index. Index 0 has no suffix and
        // NoggingInfoVM adds the index plus one in Roman numerals, so 1 gives II. NoggingBlockVm
        // adds it in digits, so 2 gives 3.
        var second = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 1 };
        var first = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 0 };
        var block = new NoggingBlockVm { StudsType = StudType.NoggingStud, Index = 2 };
        // The CustomDisplayName tag keeps the name set by hand, and an INVALID stud type falls
        // back to the group name.
        var custom = new NoggingInfoVM { TAG = "CustomDisplayName", DisplayName = "Mine", StudsType = StudType.NoggingStud };
        var noStud = new NoggingInfoVM { GroupName = "Group", StudsType = StudType.INVALID };
        var inner = new NoggingInfoVM { StudsType = StudType.KingStud, Index = 3 };
        // The opening provider is named from its stud type, Header, and its nested rule parameters
        // are named too, so the King Stud with index 3 becomes King Stud IV.
        var opening = new DoubleTabOpeningRuleParameterProviderBase { StudsType = StudType.HeaderStud };
        opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { inner } });
        // The DetailsOnStud tab is not renamed, so this nogging keeps a null display name.
        var detail = new NoggingInfoVM { StudsType = StudType.NoggingStud };
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
        {
            new() { TAG = "Nogging", RuleParamProvider = { second, first, block, custom, noStud, opening } },
            new() { TAG = "DetailsOnStud", RuleParamProvider = { detail } }
        };

        new TreeNodesInfoVM().SetTabNames(tabs, StructuralMaterialType.Wood);

        Assert.Equal("Nogging II", second.DisplayName);
        Assert.Equal("Nogging", first.DisplayName);
        Assert.Equal("Nogging 3", block.DisplayName);
        Assert.Equal("Mine", custom.DisplayName);
        Assert.Equal("Group", noStud.DisplayName);
        Assert.Equal("Header", opening.DisplayName);
        Assert.Equal("King Stud IV", inner.DisplayName);
        Assert.Null(detail.DisplayName);

        // Steel names stud tabs with Bridging in place of Nogging, so the same index 1 becomes
        // Bridging II.
        new TreeNodesInfoVM().SetTabNames(tabs, StructuralMaterialType.Steel);
        Assert.Equal("Bridging II", second.DisplayName);
    }

    [Fact]
    public void PreviewImageFollowsTagStudTypeAndConfiguration()
    {
        // GetPreviewImage joins the host prefix, the tag and a stud-type suffix, so WindowFraming
        // with a top support header gives FloorWindowFraming_Header. Where no suffix applies, it
        // returns the matching node's own preview: OpeningFraming maps to the window framing node,
        // and a bottom cripple stud maps to the door framing node.
        var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
        Assert.Equal("FloorWindowFraming_Header", floor.GetPreviewImage("WindowFraming", StudType.TopSupportHeaderStud));
        Assert.Equal(floor.WindowFraming.PreviewResourceImage, floor.GetPreviewImage("OpeningFraming", StudType.NoggingStud));
        Assert.Equal("FloorDoorFraming_King_Studs", floor.GetPreviewImage("DoorFraming", StudType.KingStud));
        Assert.Equal(floor.DoorFraming.PreviewResourceImage, floor.GetPreviewImage("DoorFraming", StudType.BottomCripleStud));
        // Bottom_Plate_Cut has its own image. WallFraming with a bottom stud gives Bottom_Plate,
        // while a wall end stud falls back to the node's preview, FloorOpeningFrame.
        Assert.Equal("FloorWallFraming_Bottom_Plate_Cut", floor.GetPreviewImage("Bottom_Plate_Cut", StudType.BottomStud));
        Assert.Equal("FloorWallFraming_Bottom_Plate", floor.GetPreviewImage("WallFraming", StudType.BottomStud));
        Assert.Equal("FloorNogging", floor.GetPreviewImage("Nogging", StudType.NoggingStud));
        Assert.Equal("FloorOpeningFrame", floor.GetPreviewImage("WallFraming", StudType.WallEndFEnd));

        // Wall trees have no host prefix, while the log, vertical siding and batten trees add
        // their own. The batten tree returns its vertical stud image even for the unknown tag x.
        Assert.Equal("WallFraming_Top_Plate", new TreeNodesInfoVM(FrameHostType.WallFrame).GetPreviewImage("WallFraming", StudType.TopStud));
        Assert.Equal("LogWindowFraming_Sill", TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).GetPreviewImage("WindowFraming", StudType.SillStud));
        Assert.Equal("VerticalSidingDoorFraming_Trimmer_Studs",
            TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame).GetPreviewImage("DoorFraming", StudType.TrimmerStud));
        Assert.Equal("BattenWallFraming_Vertical_Stud", TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame).GetPreviewImage("x", StudType.VerticalStud));
    }
}
