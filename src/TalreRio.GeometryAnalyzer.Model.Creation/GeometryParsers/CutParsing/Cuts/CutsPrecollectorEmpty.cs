/*
 * Supplies an ICutsPrecollector that ignores both inputs and hands back whatever list the settable
 * Cuts property holds, empty unless replaced.
 */
using System.Collections.Generic;
using TalreRio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TalreRio.GeometryAnalyzer.Models;

namespace TalreRio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{

    public List<CutInfo> Cuts { get; set; } = [];

    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // The same list object is returned every call, so edits by callers show up in Cuts and in
        // later results.
        return Cuts;
    }
}
