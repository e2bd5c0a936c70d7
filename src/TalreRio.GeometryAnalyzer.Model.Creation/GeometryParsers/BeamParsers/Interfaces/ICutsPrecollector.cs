/*
 * Declares one method that takes a parsed element and a list of its faces and returns a list of
 * cut records.
 */
using System.Collections.Generic;
using TalreRio.GeometryAnalyzer.Models;

namespace TalreRio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

public interface ICutsPrecollector
{
    List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
}
