/*
 * Adds a third switch, for straight bars outside host faces, to the two inherited rebar switches.
 * It raises PropertyChanged on every set, like its base.
 */
namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    public class RebarSingleBarSettings : RebarDimensionSettings
    {
        private bool _putDimensionOnStraigthBarOutsideHostFaces;

        public bool PutDimensionOnStraigthBarOutsideHostFaces
        {
            get { return _putDimensionOnStraigthBarOutsideHostFaces; }
            set { _putDimensionOnStraigthBarOutsideHostFaces = value; OnPropertyChanged(nameof(PutDimensionOnStraigthBarOutsideHostFaces)); }
        }
    }
}
