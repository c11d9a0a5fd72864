/*
 * WPF user control code-behind whose constructor just builds the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelroNor.CncWood.ExporterConfiguration.ExportSaveLocations
{
    /// <summary>
    /// Interaction logic for ExportPersistanceSelectionView.xaml
    /// </summary>
    public partial class ExportPersistanceSelection : UserControl
    {
        public ExportPersistanceSelection()
        {
            // Generated from the XAML; named child elements are null until this runs.
            InitializeComponent();
        }
    }
}
