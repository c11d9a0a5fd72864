/*
 * Root of the smart-assemblies dimensioning settings. It holds a positioning rule, a cut-joining
 * flag, and nested groups for face priorities, visibility, split on equality, rebars and dimension
 * priorities. Every nested group is created on construction, so a fresh object has no null
 * branches. Assigning a new group through its setter raises no PropertyChanged, so views bound
 * through this object do not see the replacement.
 */
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// Smart-assemblies dimensioning settings shown in the tree window. Each nested object raises its
    /// own PropertyChanged; this object raises it for the rule and the cut joining.
    /// </summary>
    public class SmartAssembliesSettingsVM : ObservableObject
    {
        /// <summary>
        /// The default is TopLeftLoop, the first member, because enum values start at zero.
        /// </summary>
        private DimensionPositioningRules _positioningRule;
        private bool _joinNonStandartCuts;

        public DimensionPositioningRules PositioningRule
        {
            get { return _positioningRule; }
            set { _positioningRule = value; OnPropertyChanged(nameof(PositioningRule)); }
        }

        public bool JoinNonStandartCuts
        {
            get { return _joinNonStandartCuts; }
            set { _joinNonStandartCuts = value; OnPropertyChanged(nameof(JoinNonStandartCuts)); }
        }

        /// <summary>
        /// The priority list starts empty, so Front, Side and Back all report false until entries
        /// are added.
        /// </summary>
        public MainElementPriorities MainElementPriorities { get; set; } = new MainElementPriorities();

        public VisibilitySettings VisibilityMainElement { get; set; } = new VisibilitySettings();

        public VisibilitySettings VisibilitySteelDetails { get; set; } = new VisibilitySettings();

        public VisibilitySettings VisibilityConcreteDetails { get; set; } = new VisibilitySettings();

        /// <summary>
        /// Main element, hosted steel, hosted concrete and rebars each get a separate
        /// split-on-equality object, so changing one does not affect the others.
        /// </summary>
        public SplitOnEqualitySettings MainElementSplitOnEquality { get; set; } = new SplitOnEqualitySettings();

        public SplitOnEqualitySettings HostedSteelSplitOnEquality { get; set; } = new SplitOnEqualitySettings();

        public SplitOnEqualitySettings HostedConcreteSplitOnEquality { get; set; } = new SplitOnEqualitySettings();

        public SplitOnEqualitySettings RebarsSplitOnEquality { get; set; } = new SplitOnEqualitySettings();

        public RebarSettings RebarSettings { get; set; } = new RebarSettings();

        public DimensionPriorities DimesnionPrioritys { get; set; } = new DimensionPriorities();
    }
}
