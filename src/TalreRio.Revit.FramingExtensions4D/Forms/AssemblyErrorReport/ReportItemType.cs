/*
 * One value, Fail, which is zero and so also the default.
 */
namespace TalreRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    public enum ReportItemType
    {
        Fail
    }
}
