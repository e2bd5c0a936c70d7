/*
 * Bundles a Revit view, its elements and a tagging configuration; it holds data only.
 */
using TalreRio.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using TalreRio.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;
using System.Collections.Generic;

internal class ElementsToTag
{
    public View View { get; set; }
    /// <summary>
    /// Null until assigned, since no initializer creates the list.
    /// </summary>
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
