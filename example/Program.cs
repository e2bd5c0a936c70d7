/*
 * Stands in for Revit as host. It calls the add-in's OnStartup, prints the library paths the
 * application then holds and the configuration values read through ConfigAppDomain, and ends with
 * OnShutdown. The prints sit between the two calls so they show what startup has left in place.
 */
using System;
using Autodesk.Revit.UI;
using TalreRio.Revit.FramingExtensions4D;
using TalreRio.Utilities.AppDomainUtils;

// Plays Revit's part: starts the add-in application and shuts it down, as Revit does.
var revit = new UIControlledApplication();
IExternalApplication addIn = new FramingExtensionsApplication();

Console.WriteLine("OnStartup: " + addIn.OnStartup(revit));
Console.WriteLine("Library paths Revit holds:");
foreach (var path in revit.ControlledApplication.GetLibraryPaths())
{
    Console.WriteLine("  " + path.Key + " = " + path.Value);
}
Console.WriteLine("Product: " + ConfigAppDomain.GetValue("ApplicationData_ProductG40", ""));
Console.WriteLine("Sub-product: " + ConfigAppDomain.GetValue("ApplicationData_SubProductG40", ""));
Console.WriteLine("Component: " + ConfigAppDomain.GetComponentDisplayName());
Console.WriteLine("Language: " + ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsG40.LocalizationLanguage", ""));
Console.WriteLine("Component library: " + ConfigAppDomain.GetComponentLibaryPath());
Console.WriteLine("OnShutdown: " + addIn.OnShutdown(revit));
