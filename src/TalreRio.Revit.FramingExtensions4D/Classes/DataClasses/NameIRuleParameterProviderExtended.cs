/*
 * Groups rule parameter providers under a tag, a name and an image resource name. An instance
 * starts visible and with an empty provider list, so neither needs setup.
 */
using TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TalreRio.Wpf.Extensions.ObservableCollections;

namespace TalreRio.Revit.FramingExtensions4D.Classes.DataClasses
{
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new();
    }
}
