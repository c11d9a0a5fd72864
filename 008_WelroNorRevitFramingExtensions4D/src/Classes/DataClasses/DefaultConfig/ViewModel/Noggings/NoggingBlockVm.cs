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
        public NoggingBlockVm(NoggingBlock block, bool extendEndsEnabled, StudType studType, ConfigurationType configurationType,
            bool isOpeningNogging, TypesFilter typesFilter, Document doc, TypeOfNogging typeOfNogging,
            IEventAggregator eventAggregator, HorAdditionalElementVM additionalElement)
        {
            Block = block;
            ExtendEndsEnabled = extendEndsEnabled;
            StudType = studType;
            ConfigurationType = configurationType;
            IsOpeningNogging = isOpeningNogging;
            TypesFilter = typesFilter;
            Document = doc;
            TypeOfNogging = typeOfNogging;
            EventAggregator = eventAggregator;
            AdditionalElement = additionalElement;
        }

        public NoggingBlock Block { get; }
        public bool ExtendEndsEnabled { get; }
        public StudType StudType { get; }
        public ConfigurationType ConfigurationType { get; }
        public bool IsOpeningNogging { get; }
        public TypesFilter TypesFilter { get; }
        public Document Document { get; }
        public TypeOfNogging TypeOfNogging { get; }
        public IEventAggregator EventAggregator { get; }
        public HorAdditionalElementVM AdditionalElement { get; }

        public string TAG { get; set; }
        public string DisplayName { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType => StudType;
        /// <summary>Number of the block among its siblings, shown after its caption.</summary>
        public int Index { get; set; }

        public string GetIndexString() => " " + Index;
    }
}
