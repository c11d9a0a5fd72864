/*
 * Code-behind for a WPF user control that adds no logic beyond loading its XAML; the base type is
 * fully qualified because the imported Windows Forms namespace also defines UserControl.
 */
using System.CodeDom;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Forms;

namespace WelroNor.CommonControls.UI.View {
    /// <summary>
    /// Interaction logic for SimpleFilteringViewWpf.xaml
    /// </summary>
    public partial class SimpleFilteringViewWpf : System.Windows.Controls.UserControl {
        public SimpleFilteringViewWpf() {
            InitializeComponent();

        }

    }
}
