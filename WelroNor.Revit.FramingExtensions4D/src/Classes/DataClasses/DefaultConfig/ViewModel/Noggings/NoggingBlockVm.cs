using Autodesk.Revit.DB;
using Prism.Events;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using WelroNor.Revit.FramingExtensions4D.Classes.Mark;
using WelroNor.CommonControls.Filtering.Implementations.Persistance;
using WelroNor.Revit.FramingExtensions4D.Forms.RP;

namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>Editor of a nogging block.</summary>
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        /// <summary>
        /// Keeps references, not copies: Block and AdditionalElement are the caller's objects.
        /// </summary>
        public NoggingBlockVm(NoggingBlock block, bool extendEndsEnabled, StudType studType, ConfigurationType configurationType,
            bool isOpeningNogging, TypesFilter typesFilter, Document doc, TypeOfNogging typeOfNogging,
            IEventAggregator eventAggregator, HorAdditionalElementVM additionalElement)
        {
            Block = block;
            ExtendEndsEnabled = extendEndsEnabled;
            StudsType = studType;
            ConfigurationType = configurationType;
            IsOpeningNogging = isOpeningNogging;
            TypeOfNogging = typeOfNogging;
            AdditionalElement = additionalElement;
        }

        public NoggingBlock Block { get; }
        public bool ExtendEndsEnabled { get; }
        public ConfigurationType ConfigurationType { get; }
        public bool IsOpeningNogging { get; }
        public TypeOfNogging TypeOfNogging { get; }
        public HorAdditionalElementVM AdditionalElement { get; }

        /// <summary>
        /// TAG, DisplayName and GroupName are null until they are set.
        /// </summary>
        public string TAG { get; set; }
        public string DisplayName { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; }
        /// <summary>Number of the block among its siblings, shown after its caption.</summary>
        public int Index { get; set; }

        /// <summary>
        /// The leading space lets the number follow a caption directly: Index 2 gives " 2", and -1
        /// gives " -1".
        /// </summary>
        public string GetIndexString() => " " + Index;
    }
}
