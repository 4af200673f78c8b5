/*
 * Code-behind for the editable address panel, which only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms.Custom {
    /// <summary>
    /// Interaction logic for EditableAddressPanel.xaml
    /// </summary>
    public partial class EditableAddressPanel : UserControl {
        public EditableAddressPanel() {
            InitializeComponent();
        }
    }
}
