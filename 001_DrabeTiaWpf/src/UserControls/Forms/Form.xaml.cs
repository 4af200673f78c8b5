using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for Form.xaml
    /// </summary>
    public partial class Form : UserControl {
        /// <summary>
        /// Lists each field model with the view FormContentSelector picks for it.
        /// </summary>
        public Form() {
            InitializeComponent();
        }
    }
}
