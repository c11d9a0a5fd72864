using WelroNor.Revit.FramingExtensions4D.Classes.Mark;
using WelroNor.Revit.FramingExtensions4D.Forms.RP;
using WelroNor.Revit.WPFStyles.ObservableCollections;

namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>Opening page with two tabs; its parameters may hold nested pages.</summary>
    public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string DisplayName { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        /// <summary>
        /// The collection is get-only and created with the object, so bindings keep one instance.
        /// Change it by adding or removing items.
        /// </summary>
        public ObservableCollectionEx<RuleParameter> RuleParameters { get; } = new ObservableCollectionEx<RuleParameter>();
    }
}
