using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using TalreRio.ElementExtentions.StorageClasses.CNC;
using TalreRio.ElementExtentions.StorageClasses.CNC.DataClasses;
using Xunit;

namespace TalreRio.Tests;

public class TrussMemberTests
{
    [Fact]
    public void MemberMadeFromItsPartsAnswersItsParentTruss()
    {
        var document = new Document();
        var truss = new Truss(document);
        var instance = new FamilyInstance(document);
        var curve = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0));
        var point = new XYZ(0.5, 0, 0);
        var command = new CncCommand();

        var member = new TrussMember(truss, instance, default, curve, point, command);

        Assert.Same(truss, member.Parent);
        Assert.Same(instance, member.InstanceElement);
        Assert.Same(curve, member.CurveOfInstance);
        Assert.Same(point, member.PointOfInstance);
        Assert.Same(command, member.CncCommandForCode);
    }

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
        Assert.Same(element.PointOfInstance, member.PointOfInstance);
    }

    [Fact]
    public void SettingTheParentSetsTheParentElement()
    {
        var truss = new Truss(new Document());

        var member = new TrussMember { Parent = truss };

        Assert.Same(truss, member.ParentElement);
        Assert.Null(new TrussMember { ParentElement = new FamilyInstance(new Document()) }.Parent);
    }
}
