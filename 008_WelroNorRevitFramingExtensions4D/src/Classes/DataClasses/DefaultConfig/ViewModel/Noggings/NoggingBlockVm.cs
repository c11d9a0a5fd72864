using Autodesk.Revit.DB;
using Prism.Events;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using WelroNor.Revit.FramingExtensions4D.Classes.Mark;
using WelroNor.CommonControls.Filtering.Implementations.Persistance;

namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>Editor of a nogging block.</summary>
    public class NoggingBlockVm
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
    }
}
