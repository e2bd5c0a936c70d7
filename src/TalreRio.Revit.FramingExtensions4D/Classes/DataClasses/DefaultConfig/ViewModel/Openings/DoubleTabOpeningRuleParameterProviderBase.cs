/*
 * Implements the provider contract and also owns a list of RuleParameterExtended items. The list
 * is created empty along with the object, so callers can add to it without a null check.
 */
using TalreRio.Revit.FramingExtensions4D.Classes.Mark;
using TalreRio.Revit.FramingExtensions4D.Forms.RP;
using TalreRio.Wpf.Extensions.ObservableCollections;

namespace TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
        public ObservableCollectionEx<RuleParameterExtended> RuleParameters { get; set; } = new();
    }
}
