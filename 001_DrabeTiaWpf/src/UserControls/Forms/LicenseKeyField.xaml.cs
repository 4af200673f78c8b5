using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for LicenseKeyField.xaml
    /// </summary>
    public partial class LicenseKeyField : UserControl {
        /// <summary>
        /// Read-only licence details; Serial is read once and never refreshed.
        /// </summary>
        public LicenseKeyField() {
            InitializeComponent();
        }
    }
}
