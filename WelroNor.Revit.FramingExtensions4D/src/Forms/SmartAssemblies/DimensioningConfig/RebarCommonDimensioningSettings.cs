/*
 * Holds the common rebar dimensioning choices for a view. Each setter raises PropertyChanged on
 * every set, even when the value does not change, so bound controls refresh each time.
 */
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    public class RebarCommonDimensioningSettings : ObservableObject
    {
        private RebarDimensionPositioningRules _positioningRule;
        private bool _useMaxDistance;

        public RebarDimensionPositioningRules PositioningRule
        {
            get { return _positioningRule; }
            set { _positioningRule = value; OnPropertyChanged(nameof(PositioningRule)); }
        }

        public bool UseMaxDistance
        {
            get { return _useMaxDistance; }
            set { _useMaxDistance = value; OnPropertyChanged(nameof(UseMaxDistance)); }
        }
    }
}
