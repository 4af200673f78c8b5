using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for BoolField.xaml
    /// </summary>
    public partial class BoolField : UserControl {
        /// <summary>
        /// Checkbox bound to Value; it is disabled unless IsEditable is true.
        /// </summary>
        public BoolField() {
            InitializeComponent();
        }
    }
}
