/*
 * Checks that a truss member built from a CNC element keeps the very same parent, instance and
 * point objects as that element. It also checks that the member's Parent is its parent element
 * read as a truss.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using TalreRio.ElementExtentions.StorageClasses.CNC;
using TalreRio.ElementExtentions.StorageClasses.CNC.DataClasses;
using Xunit;

namespace TalreRio.Tests;

public class TrussMemberTests
{
    [Fact]
    public void MemberCopiedFromACncElementHoldsItsValues()
    {
        var document = new Document();
        var element = new CNCElement
        {
            ParentElement = new Truss(document),
            InstanceElement = new FamilyInstance(document),
            PointOfInstance = new XYZ(1, 2, 3)
        };

        var member = new TrussMember(element);

        Assert.Same(element.ParentElement, member.Parent);
        Assert.Same(element.InstanceElement, member.InstanceElement);
        // Assert.Same checks reference identity, so a new point with equal coordinates would not
        // pass here.
        Assert.Same(element.PointOfInstance, member.PointOfInstance);
    }

    [Fact]
    public void SettingTheParentSetsTheParentElement()
    {
        var truss = new Truss(new Document());

        var member = new TrussMember { Parent = truss };

        Assert.Same(truss, member.ParentElement);
        // A parent element that is a family instance and not a truss reads back as a null Parent
        // instead of throwing.
        Assert.Null(new TrussMember { ParentElement = new FamilyInstance(new Document()) }.Parent);
    }
}
