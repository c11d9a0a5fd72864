using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using WelroNor.CommonControls.Filtering.Implementations.Persistance;

namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>Editor of an additional horizontal element row.</summary>
    public class HorAdditionalElementVM
    {
        /// <summary>
        /// This is a public field, so an object initializer sets it after the constructor has run.
        /// </summary>
        public FormShowReason showReason;

        public HorAdditionalElementVM(AdditionalElementCreateData setting, TypesFilter typesFilter, bool isForWood,
            ConfigurationType configType, TotalFrame frame)
        {
            Setting = setting;
            // isForWood comes from the frame's formula setting, not from its configuration type.
            IsForWood = isForWood;
            ConfigType = configType;
        }

        public AdditionalElementCreateData Setting { get; }
        public bool IsForWood { get; }
        public ConfigurationType ConfigType { get; }
    }
}
