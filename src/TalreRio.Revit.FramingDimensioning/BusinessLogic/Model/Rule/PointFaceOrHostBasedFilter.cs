/*
 * All, OnlyFaceBased or OnlyHosted; All is the zero value and so the default.
 */
namespace TalreRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public enum PointFaceOrHostBasedFilter
    {
        All,
        OnlyFaceBased,
        OnlyHosted
    }
}
