/*
 * Checks three small geometry helpers: a line comparer that removes duplicate lines, a cut
 * precollector that returns the cuts it was given, and the text form of a radiator symbol.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using TalreRio.Geometry;
using TalreRio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using TalreRio.GeometryAnalyzer.Models;
using TalreRio.Revit.Extentions.Calculate.Heating;
using Xunit;

namespace TalreRio.Tests;

public class GeometryTests
{
    /// <summary>
    /// Builds a line along the X axis from x0 to x1; direction matters, since 0 to 1 and 1 to 0 are
    /// not equal.
    /// </summary>
    private static Line Line(double x0, double x1) => Autodesk.Revit.DB.Line.CreateBound(new XYZ(x0, 0, 0), new XYZ(x1, 0, 0));

    [Fact]
    public void LineComparerDropsDuplicateLines()
    {
        var comparer = new LineComparer();
        Assert.True(comparer.Equals(Line(0, 1), Line(0, 1)));
        Assert.Equal(comparer.GetHashCode(Line(0, 1)), comparer.GetHashCode(Line(0, 1)));
        Assert.False(comparer.Equals(Line(0, 1), Line(0, 2)));
        Assert.False(comparer.Equals(Line(0, 1), Line(1, 0)));

        // Equal lines get equal hash codes, so Distinct groups them and three lines with one
        // repeat leave two.
        var distinct = new[] { Line(0, 1), Line(0, 2), Line(0, 1) }.Distinct(comparer).ToList();

        Assert.Equal(2, distinct.Count);
    }

    [Fact]
    public void CutsPrecollectorEmptyReturnsItsCuts()
    {
        var cut = new CutInfo();
        var precollector = new CutsPrecollectorEmpty { Cuts = [cut] };

        // The empty precollector returns its Cuts even when the first argument is null and the
        // face list is empty.
        Assert.Equal([cut], precollector.CollectPossibleCuts(null, new List<FaceInfo>()));
    }

    [Fact]
    public void RadiatorSymbolInfoWritesSymbolPowerAndLength()
    {
        var symbol = new FamilySymbol(new Document());

        var text = new RadiatorSymbolInfo(symbol, 1500, 1.2).ToString();

        // The length is expected as double.ToString gives it under the current culture, and the id
        // appears as its Value.
        Assert.Equal("symbolId=" + symbol.Id.Value + ";Power=1500;Length=" + 1.2.ToString(), text);
    }
}
