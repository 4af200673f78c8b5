using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for StringField.xaml
    /// </summary>
    public partial class StringField : UserControl {
        /// <summary>
        /// Unfocused, the text box is fully transparent and the bold TextBlock shows Value.
        /// </summary>
        public StringField() {
            InitializeComponent();
        }
    }
}
