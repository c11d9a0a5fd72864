using System;
using System.Windows;
using WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.Model;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>Floating window of the split-single-part command: the horizontal sheathing direction and a close button.</summary>
    public partial class SpliSinglePartForm : Window
    {
        public SpliSinglePartForm()
        {
            InitializeComponent();
            DirectionBox.ItemsSource = Enum.GetValues(typeof(HorizontalSheathingDirection));
        }
    }
}
