/*
 * Exercises the add-in's start-up, which creates a component library folder under the user's
 * application data and registers it with Revit. It also covers a range of framing helpers:
 * comparing type info, frame configurations and their XML round trip, mark parameters, naming
 * dimension sides, the view visibility rule, naming assembly views with their error log, and
 * counting segments. StartTests points XDG_CONFIG_HOME at a fresh temporary folder for each test.
 * It puts the variable back and clears the product values afterwards, so the library that start-up
 * creates lands inside that folder and is removed with it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Tallenex.Revit.Framing4D.UI.ViewModels;
using TalreRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using TalreRio.Revit.FramingExtensions4D;
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using TalreRio.Revit.FramingExtensions4D.Classes.Framing.Update;
using TalreRio.Revit.FramingExtensions4D.Classes.WorkShop;
using TalreRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using TalreRio.Utilities.AppDomainUtils;
using TalreRio.Utilities.SerializationUtils;
using TalreRio.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace TalreRio.Tests;

/// <summary>
/// xUnit creates a new instance of the class for every test, so each test gets its own folder name
/// and its own Dispose.
/// </summary>
public class StartTests : IDisposable
{
    /// <summary>
    /// A GUID in N format is 32 hex digits with no dashes, so the folder name is new on every run.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Field initializers run before the constructor body overwrites the variable, so this holds
    /// the value the process had, null included, for Dispose to restore.
    /// </summary>
    private readonly string _configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

    // The user's application data folder is under XDG_CONFIG_HOME here.
    public StartTests() => Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _folder);

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
        // Start-up stores both product values in the application domain. ApplicationDataTests
        // shows that the first one redirects application data, so leaving them set would send
        // later tests' files elsewhere.
        ConfigAppDomain.SetValue("ApplicationData_ProductG40", null);
        ConfigAppDomain.SetValue("ApplicationData_SubProductG40", null);
        // The delete is recursive because start-up creates the Library folder with its parent
        // folders inside this one.
        Directory.Delete(_folder, true);
    }

    [Fact]
    public void StartupRegistersTheLibraryPathAndTheProductValues()
    {
        var revit = new UIControlledApplication();
        IExternalApplication addIn = new FramingExtensionsApplication();

        Assert.Equal(Result.Succeeded, addIn.OnStartup(revit));

        // The library sits under the application data folder, then the product folder, then the
        // sub-product folder, then Library, matching the two product values asserted below.
        var library = Path.Combine(_folder, "TalreRio", "FramingExtensions4D", "Library");
        // Revit sees the library under a prefixed display name, not under the folder names used in
        // the path.
        Assert.Equal(library, revit.ControlledApplication.GetLibraryPaths()["T4B Smart Framing 4D"]);
        Assert.True(Directory.Exists(library));
        Assert.Equal(library, ConfigAppDomain.GetComponentLibaryPath());
        Assert.Equal("TalreRio", ConfigAppDomain.GetValue("ApplicationData_ProductG40", ""));
        Assert.Equal("FramingExtensions4D", ConfigAppDomain.GetValue("ApplicationData_SubProductG40", ""));
        Assert.Equal("Smart Framing 4D", ConfigAppDomain.GetComponentDisplayName());
        // Shutdown is called after a successful start-up and also reports success.
        Assert.Equal(Result.Succeeded, addIn.OnShutdown(revit));
    }
}

public class FramingTests
{
    [Fact]
    public void TypeInfoNotFoundIsMadeFromTypeInfoAndComparedByNames()
    {
        var common = new CommonTypeInfoBase { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u1", Width = 0.1, Depth = 0.3 };
        var serialized = new SerializedType { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u1", Width = 0.2 };

        var fromCommon = new OriginalTypeInfoNotFoundInCurrentProject(common);
        var fromSerialized = new OriginalTypeInfoNotFoundInCurrentProject(serialized);
        var fromValues = new OriginalTypeInfoNotFoundInCurrentProject("Stud", "2x4", "u2", 0.1, 0.3);

        // Every value copied from CommonTypeInfoBase comes back unchanged.
        Assert.Equal(("2x4", "Stud", "u1", 0.1, 0.3), (fromCommon.TypeName, fromCommon.TypeFamilyName, fromCommon.TypeUID, fromCommon.Width, fromCommon.Depth));
        Assert.Equal(0.2, fromSerialized.Width);
        // The serialized type has Width 0.2 against 0.1 and no Depth, yet both directions compare
        // equal. The UID, however, does count, since fromValues differs only in UID u2 and
        // compares unequal.
        Assert.True(fromCommon.IsEqualTo(serialized));
        Assert.True(fromSerialized.IsEqualTo(common));
        Assert.False(fromValues.IsEqualTo(common));
        // Null arguments of either type give false; the casts choose which overload is called.
        Assert.False(fromCommon.IsEqualTo((CommonTypeInfoBase)null));
        Assert.False(fromCommon.IsEqualTo((SerializedType)null));
    }

    [Fact]
    public void FrameConfigurationShowsItsNameAndNone()
    {
        // The material is passed as an int and read back as StructuralMaterialType, where 1 is
        // Steel.
        var configuration = new FrameConfigurationBase("Wall 140", "g1", Config.ConfigurationType.Wood, (int)StructuralMaterialType.Steel);
        Assert.Equal("Wall 140", configuration.DisplayName);
        Assert.Equal(StructuralMaterialType.Steel, configuration.StrMaterialType);
        configuration.DisplayName = "Outer wall";
        Assert.Equal("Outer wall", configuration.DisplayName);

        // GetNone is the placeholder entry, with display name <None>, Guid "-1" and configuration
        // type NONE. Its display name must also survive an XML round trip through Serializer.
        var none = FrameConfigurationBase.GetNone();
        Assert.Equal("<None>", none.DisplayName);
        Assert.Equal("-1", none.Guid);
        Assert.Equal(Config.ConfigurationType.NONE, none.Ct);
        var file = Path.GetTempFileName();
        Serializer.SerializeXml(none, file);
        Assert.Equal("<None>", ((FrameConfigurationBase)Serializer.DeserializeXml(typeof(FrameConfigurationBase), file, false, false)).DisplayName);

        // The smart-wall variant takes a thickness as its last argument and returns it unchanged
        // as ThicknessApi.
        Assert.Equal(0.14, new FrameConfigurationBaseSmartWalls("Wall", "g2", Config.ConfigurationType.WoodLog, 3, 0.14).ThicknessApi);
    }

    [Fact]
    public void MarkParametersWithFramingLayerAreSetOnTheElement()
    {
        var element = new FamilyInstance(new Document());
        // All four parameters are added by name, so Apply has a parameter to write for each value
        // it sets.
        element.Parameters.AddRange([new Parameter("Framing"), new Parameter("Framing Layer"), new Parameter("Mark"), new Parameter("FM Wood Grade")]);

        new MarkParametersWithFramingLayer { Framing = "Wall 140", FramingLayer = "Core", Mark = "S1", FmWoodGrade = "C24" }.Apply(element);

        Assert.Equal("Wall 140", element.LookupParameter("Framing").AsString());
        Assert.Equal("Core", element.LookupParameter("Framing Layer").AsString());
        Assert.Equal("S1", element.LookupParameter("Mark").AsString());
        // With the default second argument, the wood grade is not written even though FmWoodGrade
        // has a value.
        Assert.Null(element.LookupParameter("FM Wood Grade").AsString());

        // Passing true as the second argument makes Apply write the wood grade too.
        new MarkParametersWithFramingLayer { FmWoodGrade = "C24" }.Apply(element, true);
        Assert.Equal("C24", element.LookupParameter("FM Wood Grade").AsString());
        // An element with none of the named parameters must not make Apply throw; the test passes
        // as long as the call returns.
        new MarkParametersWithFramingLayer { Framing = "Floor" }.Apply(new FamilyInstance(new Document()));
    }

    [Fact]
    public void DimensionSideIsNamedByPositionAndNotifiesChanges()
    {
        // Name is derived from Position. Back, Front and Side get fixed captions, and any other
        // value falls back to its number as text, as the cast 7 shows.
        var item = new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Back };
        var changed = new List<string>();
        item.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        // The handler is attached after the initializer set Position, so only this change is
        // recorded and exactly one name is expected.
        item.CreateDimensions = true;

        Assert.Equal("Back elements in view", item.Name);
        Assert.Equal("Front elements in view", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Front }.Name);
        Assert.Equal("Side elements in view", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Side }.Name);
        Assert.Equal("7", new DimensionSideAndJoinBetweenItem { Position = (DimensionElementsInViewPosition)7 }.Name);
        Assert.Equal(["CreateDimensions"], changed);
    }

    [Fact]
    public void FrontViewIsKeptWhenSideOrBackIsShown()
    {
        // Setting the flags in the initializer does not apply the rule, so SettingsChangeed is
        // called by hand with the name of the changed property.
        var visibility = new VisibilityVM { Front = false, Side = false, Back = false };
        // Side is still false here, so Front stays unchecked and editable.
        visibility.SettingsChangeed(visibility, new PropertyChangedEventArgs(nameof(VisibilityVM.Side)));
        Assert.False(visibility.IsMainGeomentryFrontReadOnly);
        Assert.False(visibility.Front);

        visibility.Back = true;
        // Once Back is shown, the handler checks Front and makes it read-only, so the front view
        // stays on while the back view is shown.
        visibility.SettingsChangeed(visibility, new PropertyChangedEventArgs(nameof(VisibilityVM.Back)));
        Assert.True(visibility.IsMainGeomentryFrontReadOnly);
        Assert.True(visibility.Front);

        // GetCopy gives a separate object, since changing the copy's Back leaves the original
        // unchanged. The copy constructor carries Back over.
        var copy = visibility.GetCopy();
        copy.Back = false;
        Assert.True(visibility.Back);
        Assert.True(new VisibilityVM(visibility).Back);
    }

    [Fact]
    public void AssemblyViewIsNamedOrRetriedWithANumberAndLogged()
    {
        var document = new Document();
        var taken = new View(document) { Name = "A-Plan" };
        var view = new View(document);
        var item = new ViewConfigItem();

        // The prefix and name are joined, so A- plus Section gives A-Section, which no other view
        // holds, and the call succeeds.
        Assert.True(item.SetViewName(view, "Section", "A-"));
        Assert.Equal("A-Section", view.Name);

        // The error log is static and shared across tests, so it is emptied before the failing
        // call is checked.
        AssemblyErrorLoger.Items.Clear();
        // A-Plan is already held by the taken view. Without retrying, the name stays A-Section,
        // the call returns false, and one Fail item with the view and message is logged.
        Assert.False(item.SetViewName(view, "Plan", "A-"));
        Assert.Equal("A-Section", view.Name);
        Assert.Equal([(ReportItemType.Fail, view, "Failed to set the assembly view name \"A-Plan\".")], AssemblyErrorLoger.Items);

        // With the extra arguments true and false, the taken name is retried with a number, giving
        // A-Plan 1 here and A-Plan 2 for the next view. The call still returns false, and the log
        // keeps its single item, so these retries add no entries.
        Assert.False(item.SetViewName(view, "Plan", "A-", true, false));
        Assert.Equal("A-Plan 1", view.Name);
        var next = new View(document);
        Assert.False(item.SetViewName(next, "Plan", "A-", true, false));
        Assert.Equal("A-Plan 2", next.Name);
        Assert.Single(AssemblyErrorLoger.Items);
    }

    [Fact]
    public void OnlyOneSegmentOnOneSideIsSingle()
    {
        // Counts of 1 and 0 in either order are single, while two segments or none are not.
        Assert.True(new LeftRightManager(1, 0).IsTopOrBottomSegmentSingleOne());
        Assert.True(new LeftRightManager(0, 1).IsTopOrBottomSegmentSingleOne());
        Assert.False(new LeftRightManager(1, 1).IsTopOrBottomSegmentSingleOne());
        Assert.False(new LeftRightManager(0, 0).IsTopOrBottomSegmentSingleOne());
    }
}
