/*
 * Checks the application data helpers, library path registration, application domain settings and
 * HSL colour conversion. ApplicationDataTests points the product value at a fresh temporary
 * folder, so relative file names land there, and clears it and deletes the folder afterwards. The
 * library path tests each work on a fresh application. They check that setting a name again
 * replaces its path, and that bare or older prefixed keys are removed with the current one.
 */
using System;
using System.Drawing;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using TalreRio.ProgressBar;
using TalreRio.Utilities.AppDomainUtils;
using TalreRio.Utilities.ColorUtilities;
using Xunit;

namespace TalreRio.Tests;

/// <summary>
/// A class with public settable properties, which XML serialization can write and read back.
/// </summary>
public class Settings
{
    public string Name { get; set; }
    public int Count { get; set; }
}

public class ApplicationDataTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    // The product folder named by the application domain replaces the one in the user's application data.
    public ApplicationDataTests()
    {
        // The folder is created first so the helpers can write into it.
        Directory.CreateDirectory(_folder);
        ConfigAppDomain.SetValue("ApplicationData_ProductG40", _folder);
    }

    public void Dispose()
    {
        ConfigAppDomain.SetValue("ApplicationData_ProductG40", null);
        Directory.Delete(_folder, true);
    }

    [Fact]
    public void SettingsAreSavedAndReadBack()
    {
        // The file name is relative, and GetFilePath puts it under the product folder, as the
        // StartsWith check shows.
        ApplicationData.SerializeXml(new Settings { Name = "wall", Count = 3 }, "settings.xml");

        var settings = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");

        Assert.Equal("wall", settings.Name);
        Assert.Equal(3, settings.Count);
        Assert.StartsWith(_folder, ApplicationData.GetFilePath("settings.xml"));
        // A missing file gives null.
        Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml"));
    }

    [Fact]
    public void ExistingFileIsDeletedOrIndexed()
    {
        var path = ApplicationData.GetFileName("a.txt", ApplicationData.FileExistsAction.None);
        File.WriteAllText(path, "a");

        // AddIndex leaves the existing file alone and puts a number before the extension, so a.txt
        // gives a1.txt.
        var indexed = ApplicationData.GetFileName("a.txt", ApplicationData.FileExistsAction.AddIndex);
        Assert.EndsWith("a1.txt", indexed);
        Assert.True(File.Exists(path));

        // DeleteOrAddIndex deletes the existing file and returns its path, as does the overload
        // taking true.
        Assert.Equal(path, ApplicationData.GetFileName("a.txt", ApplicationData.FileExistsAction.DeleteOrAddIndex));
        Assert.False(File.Exists(path));

        File.WriteAllText(path, "a");
        Assert.Equal(path, ApplicationData.GetFileName("a.txt", true));
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void SavingWithPreservedDatesKeepsTheFileDates()
    {
        var path = Path.Combine(_folder, "dated.xml");
        ApplicationData.SerializeXmlWithPath(new Settings { Name = "old" }, path);
        var date = new DateTime(2020, 1, 2, 3, 4, 5);
        File.SetLastWriteTime(path, date);

        // The new content is written and the earlier last write time is put back, with no .tmp
        // file left over.
        ApplicationData.SerializeXmlWithPreservedDates(new Settings { Name = "new" }, path);

        Assert.Equal("new", ((Settings)ApplicationData.DeserializeXmlFromPath(typeof(Settings), path, true)).Name);
        Assert.Equal(date, File.GetLastWriteTime(path));
        Assert.False(File.Exists(path + ".tmp"));
    }

    [Fact]
    public void FilesAreRenamedCopiedAndWritable()
    {
        File.WriteAllText(ApplicationData.GetFilePath("old.txt"), "content");

        // The targets are names in the product folder, and the copy returns the full path of the
        // new file.
        ApplicationData.RenameFile("old.txt", "new.txt");
        var copy = ApplicationData.CopyFile2IsolatedStorage(ApplicationData.GetFilePath("new.txt"), "copy.txt");

        Assert.False(File.Exists(ApplicationData.GetFilePath("old.txt")));
        Assert.Equal("content", File.ReadAllText(copy));
        Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(_folder));
    }
}

public class LibraryPathTests
{
    [Fact]
    public void LibraryPathIsAddedUpdatedAndRemoved()
    {
        var application = new UIControlledApplication();

        // The key is the name with a prefix, and setting the same name again replaces the path,
        // leaving one entry.
        ApplicationData.SetLibraryPaths(application, "Framing", "/library/one");
        Assert.Equal("/library/one", application.ControlledApplication.GetLibraryPaths()["T4B Framing"]);

        ApplicationData.SetLibraryPaths(application, "Framing", "/library/two");
        Assert.Equal("/library/two", application.ControlledApplication.GetLibraryPaths()["T4B Framing"]);
        Assert.Single(application.ControlledApplication.GetLibraryPaths());

        ApplicationData.RemoveFromLibraryPath(application, "Framing");
        Assert.Empty(application.ControlledApplication.GetLibraryPaths());
    }

    [Fact]
    public void OldPrefixesAreRemovedToo()
    {
        var application = new UIControlledApplication();
        // The bare key and one with an older prefix for the same name are both removed, while
        // other names stay.
        application.ControlledApplication.SetLibraryPaths(new System.Collections.Generic.Dictionary<string, string>
        {
            ["Framing"] = "/a", ["T4R Framing"] = "/b", ["Other"] = "/c"
        });

        ApplicationData.RemoveFromLibraryPath(application, "Framing");

        Assert.Equal(["Other"], application.ControlledApplication.GetLibraryPaths().Keys);
    }
}

public class ConfigAppDomainTests
{
    [Fact]
    public void InitAppDomainSetsTheProductValues()
    {
        // The CLT sub-product makes the CLT check and the combined check true and the
        // documentation check false. Init also hides the progress cancel button.
        ConfigAppDomain.InitAppDomain("de", "Product", "CLT", "https://help.example/", "Smart Framing");

        Assert.Equal("https://help.example/", ConfigAppDomain.GetHelpUrl());
        Assert.Equal("Smart Framing", ConfigAppDomain.GetComponentDisplayName());
        Assert.True(ConfigAppDomain.IsWoodFramingClt());
        Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        Assert.False(ConfigAppDomain.IsSmartDocumentation());
        Assert.False(Progress.IsCancelButtonVisible);

        // The display name argument is optional; DOCUMENTATION passes the combined check but not
        // the CLT one.
        ConfigAppDomain.InitAppDomain("en", "Product", "DOCUMENTATION", "");
        Assert.False(ConfigAppDomain.IsWoodFramingClt());
        Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        // Init writes the product values into the application domain, so they are cleared to keep
        // them from redirecting other tests' application data.
        ConfigAppDomain.SetValue("ApplicationData_ProductG40", null);
        ConfigAppDomain.SetValue("ApplicationData_SubProductG40", null);
    }

    [Fact]
    public void HelpAddressComesFromTheComponentsAppGuid()
    {
        var component = new Component();
        // A component without an AppGuid parameter gives an empty address.
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

        component.Parameters.Add(new ComponentParameter { Key = "AppGuid", Value = "guid-1" });
        // The address is read from the key made of the AppGuid value followed by HelpUrl.
        ConfigAppDomain.SetValue("guid-1HelpUrl", "https://help.example/framing");

        Assert.Equal("https://help.example/framing", ConfigAppDomain.GetHelpAdress(component));
    }

    [Fact]
    public void LanguageAndVendorPanelHaveDefaults()
    {
        // A blank language falls back to en, and the panel name has a default of its own.
        ConfigAppDomain.SetDesiredLanguage(" ");
        Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage());
        Assert.Equal("TOOLS 4 BIM", ConfigAppDomain.GetPanelNameBySmartDock());
    }
}

public class ColorTests
{
    [Fact]
    public void HslConvertsToRgbAndBack()
    {
        // Hue 1/3 is 120 degrees, which gives pure green at full saturation and half lightness.
        // Zero saturation gives grey whatever the hue, and 0.5 lightness times 255 rounds to 128.
        Color color = ColorRGB.FromHSL(1.0 / 3, 1, 0.5);

        Assert.Equal(Color.FromArgb(255, 0, 255, 0), color);
        // Converting back recovers H, S and L to three decimal places.
        var rgb = new ColorRGB(color);
        Assert.Equal(1.0 / 3, rgb.H, 3);
        Assert.Equal(1, rgb.S, 3);
        Assert.Equal(0.5, rgb.L, 3);
        Assert.Equal(Color.FromArgb(255, 128, 128, 128), (Color)ColorRGB.FromHSL(0.7, 0, 0.5));
    }
}
