/*
 * Describes one tab of the configuration tree and the rule-parameter pages shown under it. The tab
 * is visible until IsVisible is set to false.
 */
using WelroNor.Revit.WPFStyles.ObservableCollections;

namespace WelroNor.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>A live tab of the framing-configuration tree and its rule-parameter pages.</summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        /// <summary>
        /// This collection has no setter, so pages are added or removed rather than replaced, and
        /// views keep the same instance.
        /// </summary>
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; } = new ObservableCollectionEx<IRuleParameterExtendedProvider>();
    }
}
