/*
 * Builds the view model for a horizontal nogging block that carries an extra element, using a
 * frame's configuration and tool settings. One static method passes the block settings, a
 * king-stud type and the horizontal nogging kind into a NoggingBlockVm, and nests inside it a
 * HorAdditionalElementVM built from the same settings, filter and frame.
 */
using WelroNor.CommonControls.Filtering.Implementations.Persistance;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using WelroNor.Revit.FramingExtensions4D.Classes.Mark;
using Autodesk.Revit.DB;
using Prism.Events;

namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public static class HorizontalAdditonalNoggingVmFactory
    {
        /// <summary>
        /// The configuration type is read from the frame twice, once for the block and once for the
        /// nested element, so both get the same value unless the frame changes in between.
        /// </summary>
        public static NoggingBlockVm CreateStandard(AdditionalElementCreateData settings, TotalFrame frame,
            TypesFilter typesFilter, bool extendEndsEnabled, Autodesk.Revit.DB.Document doc,
            FormShowReason formShowReason, IEventAggregator eventAggregator)
        {
            // The block here is always built as a non-opening nogging.
            bool isOpeningNogging = false;
            // The showReason initializer runs after the HorAdditionalElementVM constructor
            // returns, so that constructor still sees the field's default value.
            return
                new NoggingBlockVm(block: settings.NoggingSettings.Block, extendEndsEnabled: extendEndsEnabled,
                    studType: StudType.KingStud, configurationType: frame.GetConfigurationType(),
                    isOpeningNogging: isOpeningNogging, typesFilter: typesFilter, doc: doc,
                    typeOfNogging: TypeOfNogging.Horizontal, eventAggregator: eventAggregator,
                    additionalElement: new HorAdditionalElementVM(setting: settings, typesFilter: typesFilter,
                        isForWood: frame.CommonWallFrameInfo.ToolsSettings.EnableFormulasForWoodElements,
                        configType: frame.GetConfigurationType(),
                        frame: frame)
                    {showReason = formShowReason});
        }
    }
}
