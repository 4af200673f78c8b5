using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for DateField.xaml
    /// </summary>
    public partial class DateField : UserControl {
        /// <summary>
        /// Date picker bound to Value; it is disabled unless the field is editable.
        /// </summary>
        public DateField() {
            InitializeComponent();
        }
    }
}
