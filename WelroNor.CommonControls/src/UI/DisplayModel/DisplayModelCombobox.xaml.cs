using System.Windows;
namespace WelroNor.CommonControls.UI.DisplayModel
{
    /// <summary>
    /// Interaction logic for DisplayModelCombobox.xaml
    /// </summary>
    public partial class DisplayModelCombobox
    {
        /// <summary>
        /// The XAML does not mark Cb public, so outside code cannot reach it.
        /// </summary>
        public DisplayModelCombobox()
        {
            InitializeComponent();
        }

    }
}
