/*
 * Code-behind that only loads its XAML layout through InitializeComponent in the constructor; it
 * adds no behaviour.
 */
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main
{
    /// <summary>
    /// Interaction logic for ReadOnlyAddressPanel.xaml
    /// </summary>
    public partial class ReadOnlyAddressPanel : UserControl
    {
        public ReadOnlyAddressPanel()
        {
            InitializeComponent();
        }
    }
}
