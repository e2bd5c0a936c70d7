using Autodesk.Revit.DB;

namespace TalreRio.Geometry
{
  public static class LineUtils
  {
    // Same end points, in the same order and as text, as LineComparer hashes them.
    public static bool AreLinesEqual(Line x, Line y)
    {
      // The comparison goes by formatted text, so two points count as equal whenever their
      // ToString output matches.
      return CurveUtils.GetEndPoint(x, 0).ToString() == CurveUtils.GetEndPoint(y, 0).ToString()
        && CurveUtils.GetEndPoint(x, 1).ToString() == CurveUtils.GetEndPoint(y, 1).ToString();
    }
  }
}
