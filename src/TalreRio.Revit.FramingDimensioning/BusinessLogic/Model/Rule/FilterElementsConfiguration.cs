/*
 * Holds one setting that chooses among All, OnlyFaceBased and OnlyHosted; All is the default.
 */
namespace TalreRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class FilterElementsConfiguration
    {
        public PointFaceOrHostBasedFilter FaceOrHostBasedFilter { get; set; }
    }
}
