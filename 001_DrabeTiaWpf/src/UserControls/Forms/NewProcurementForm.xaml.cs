using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for NewProcurementForm.xaml
    /// </summary>
    public partial class NewProcurementForm : UserControl {
        /// <summary>
        /// Procurement picker above the form; both share this control's DataContext.
        /// </summary>
        public NewProcurementForm() {
            InitializeComponent();
        }
    }
}
