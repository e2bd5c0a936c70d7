using System;
using TalreRio.Revit.FramingExtensions4D;
using TalreRio.Revit.FramingExtensions4D.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using TalreRio.Utilities.AppDomainUtils;

namespace TalreRio.Tests;

/// <summary>
/// Puts the frame host, the kind of tool and the language back as a wall, wood, English command has them.
/// </summary>
public abstract class FramingTestState : IDisposable
{
    /// <summary>
    /// xUnit creates and disposes a test class instance per test, so this reset runs after every
    /// test of a derived class.
    /// </summary>
    public void Dispose()
    {
        GLOBAL_STATE.FRAME_HOST_TYPE = BuildingComponentType.Wall;
        GLOBAL_STATE.STEEL_TOOL = false;
        GLOBAL_STATE.CONCRETE_TOOL = false;
        GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        GLOBAL_SETTINGS.UserProficiencySmartDimensions = UserProficiencyLevel.Basic;
        ConfigAppDomain.SetDesiredLanguage("en");
    }
}
