/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelroNor.CommonControls.UI.DisplayModel
{
   public partial class ComboboxView:System.Windows.Controls.UserControl
    {
        public ComboboxView()
        {
            InitializeComponent();
        }
    }
}
