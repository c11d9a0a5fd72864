/*
 * Holds two rebar dimensioning switches, distances between bars and inclusion of host element
 * faces. Each setter raises PropertyChanged with its own property name. RebarSingleBarSettings
 * inherits both switches.
 */
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    public class RebarDimensionSettings : ObservableObject
    {
        private bool _distancesBetweenRebars;
        private bool _includeHostElementFaces;

        public bool DistancesBetweenRebars
        {
            get { return _distancesBetweenRebars; }
            set { _distancesBetweenRebars = value; OnPropertyChanged(nameof(DistancesBetweenRebars)); }
        }

        public bool IncludeHostElementFaces
        {
            get { return _includeHostElementFaces; }
            set { _includeHostElementFaces = value; OnPropertyChanged(nameof(IncludeHostElementFaces)); }
        }
    }
}
