/*
 * Checks the images of the part configuration tabs. The tabs pick a 2D inner and a 3D outer image
 * from a folder chosen by the global steel tool flag and frame host type, swap them while a
 * caption is hovered, and pick point face images by language. FramingTestState restores these
 * globals after each test.
 */
using TalreRio.Revit.FramingExtensions4D.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using TalreRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using TalreRio.Utilities.AppDomainUtils;
using Xunit;

namespace TalreRio.Tests;

public class PartConfigurationTabTests : FramingTestState
{
    /// <summary>
    /// This is the pack URI of the resources. The folder below it is Images for wood walls and
    /// ImagesM for steel walls. Floors and roofs use ImagesFloorWood or ImagesFloorMetal.
    /// </summary>
    private const string Resources = @"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";

    [Fact]
    public void TabImagesFollowTheFrameHostAndTheTool()
    {
        var wall = new ConnectionTabProvider();
        Assert.Equal("PartConnectionSettingsWithSecondaryTab", wall.TAG);
        Assert.Equal("T Connection, Inner Sheathing", wall.DisplayName);
        // Inner images end in _2D and outer images end in _3D.
        Assert.Equal(Resources + @"Images\Tabs\T\TConnectionTree_Tab1_2D.png", wall.TabInnerImage);
        Assert.Equal(Resources + @"Images\Tabs\T\TConnectionTree_Tab1_3D.png", wall.TabOutterImage);

        GLOBAL_STATE.STEEL_TOOL = true;
        Assert.Equal(Resources + @"ImagesM\Tabs\L\Outer-Corner-Outer-Sheating\LConnectionTree_Tab3_2D.png", new LOuterCornerOuterTabProvider().TabInnerImage);

        GLOBAL_STATE.FRAME_HOST_TYPE = BuildingComponentType.Floor;
        // With a floor host and the steel flag on, CNC nailing uses the floor metal folder; with
        // the flag off, it uses the floor wood folder.
        Assert.Equal(Resources + @"ImagesFloorMetal\Tabs\CNC\CNC_Nailing_Tab1_3D.png", new CncNailingTab().TabOutterImage);
        GLOBAL_STATE.STEEL_TOOL = false;
        var floor = new CncNailingTab();
        Assert.Equal(Resources + @"ImagesFloorWood\Tabs\CNC\CNC_Nailing_Tab1_2D.png", floor.TabInnerImage);
        Assert.Equal("Sheathing CNC Nailing", floor.GroupBoxDisplayName);
    }

    [Fact]
    public void NonSheathingPartsHaveTheirOwnImageFolders()
    {
        // SetDefaultImages builds the base name plus _2D or _3D and puts the flag-chosen folder in
        // place of Images. It is called again after each flag change to pick up the new folder.
        var tab = new MouseMoveChangeImageTabBase { BaseImagePath = Resources + @"NonSheathingParts\Images\Tabs\", BaseImageName = "Part" };

        tab.SetDefaultImages();
        Assert.Equal(Resources + @"NonSheathingParts\Images\Tabs\Part_2D.png", tab.TabInnerImage);

        GLOBAL_STATE.STEEL_TOOL = true;
        tab.SetDefaultImages();
        Assert.Equal(Resources + @"NonSheathingParts\ImagesM\Tabs\Part_2D.png", tab.TabInnerImage);

        GLOBAL_STATE.FRAME_HOST_TYPE = BuildingComponentType.Roof;
        tab.SetDefaultImages();
        Assert.Equal(Resources + @"NonSheathingParts\ImagesFloorMetal\Tabs\Part_2D.png", tab.TabInnerImage);

        GLOBAL_STATE.STEEL_TOOL = false;
        tab.SetDefaultImages();
        Assert.Equal(Resources + @"NonSheathingParts\ImagesFloorWood\Tabs\Part_3D.png", tab.TabOutterImage);
    }

    [Fact]
    public void HoveringACaptionSwapsTheImagesAndLeavingRestoresThem()
    {
        // Hovering adds the caption's images as suffixes, DisplayImage on the 2D name and
        // DisplayImageSecondary on the 3D name.
        var tab = new NailersMarkingConfigTabProvider();
        var changed = 0;
        tab.PropertyChanged += (_, _) => changed++;

        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Offset", DisplayImageSecondary = "Side" });
        Assert.Equal(Resources + @"Images\Tabs\CNC\NailersMarking_Tab_2D_Offset.png", tab.TabInnerImage);
        Assert.Equal(Resources + @"Images\Tabs\CNC\NailersMarking_Tab_3D_Side.png", tab.TabOutterImage);

        // A caption without a secondary image leaves the plain 3D image.
        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Offset" });
        Assert.Equal(Resources + @"Images\Tabs\CNC\NailersMarking_Tab_3D.png", tab.TabOutterImage);

        // A parameter that is not a caption is ignored, and leaving restores the default images.
        // The count of six covers every property notification raised by the four commands.
        tab.MouseEnterCommand.Execute("not a caption");
        tab.MouseLeaveCommand.Execute(null);
        Assert.Equal(Resources + @"Images\Tabs\CNC\NailersMarking_Tab_2D.png", tab.TabInnerImage);
        Assert.Equal(6, changed);
    }

    [Fact]
    public void BuilderMakesAnAddRemoveTab()
    {
        var data = new object();

        // The setters chain and Build makes the tab. With no inner image set, the inner image is
        // built from the tag under Tabs\CNC with _2D, and the outer image is hidden.
        var tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("SidingNailing").SetDisplayName("Siding Nailing").SetDataContext(data).Build();

        Assert.Equal("SidingNailing", tab.TAG);
        Assert.Equal("Siding Nailing", tab.DisplayName);
        Assert.EndsWith(@"Tabs\CNC\SidingNailing_Tab_2D.png", tab.TabInnerImage);
        Assert.False(tab.TabOutterImageVisible);
        Assert.Same(data, tab.Data);
        // An inner image set on the builder is used as given.
        Assert.Equal("x.png", AddRemoveConfigurationTabBuilder.InitNew().SetTabInnerImage("x.png").Build().TabInnerImage);
    }

    [Fact]
    public void PointFaceTabsShowTheImageOfTheLanguage()
    {
        // All four constructor arguments may be null. The English image has no language suffix,
        // while German adds _de.
        Assert.EndsWith(@"Tabs\PointEndFacesTree_Tab1_2D_X.png", new PointEndFacesTab(null, null, null, null).TabInnerImage);

        ConfigAppDomain.SetDesiredLanguage("de");
        var tab = new PointSideFacesTab(null, null, null, null);

        Assert.Equal("PointSideFacesTab", tab.TAG);
        Assert.EndsWith(@"Tabs\PointSideFacesTree_Tab1_2D_X_de.png", tab.TabInnerImage);
    }
}
