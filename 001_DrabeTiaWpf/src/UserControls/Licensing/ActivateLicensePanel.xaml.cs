/*
 * Loads the panel's XAML layout and adds no behaviour, so all content and bindings come from
 * markup.
 */
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Licensing
{
    /// <summary>
    /// Interaction logic for ActivateLicensePanel.xaml
    /// </summary>
    public partial class ActivateLicensePanel : UserControl
    {
        public ActivateLicensePanel()
        {
            this.InitializeComponent();
        }
    }
}
