using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for NumericField.xaml
    /// </summary>
    public partial class NumericField : UserControl {
        /// <summary>
        /// Serves int, uint, decimal and double fields, with the text bound straight to Value.
        /// </summary>
        public NumericField() {
            InitializeComponent();
        }
    }
}
