using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for HeaderField.xaml
    /// </summary>
    public partial class HeaderField : UserControl {
        /// <summary>
        /// Shows Value as large wrapped text with no input.
        /// </summary>
        public HeaderField() {
            InitializeComponent();
        }
    }
}
