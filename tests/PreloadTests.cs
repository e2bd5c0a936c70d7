/*
 * Checks by name only that the styles assembly and the Stubs assembly are loaded once the preload
 * has run.
 */
using System;
using System.Linq;
using TalreRio.Wpf.Preload;
using Xunit;

namespace TalreRio.Tests;

public class PreloadTests
{
    [Fact]
    public void PreloaderLoadsTheWpfParts()
    {
        Preloader.Load();

        var loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToList();
        Assert.Contains("TalreRio.Wpf.Styles", loaded);
        Assert.Contains("Stubs", loaded);
    }
}
