using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for RadioButtonField.xaml
    /// </summary>
    public partial class RadioButtonField : UserControl {
        /// <summary>
        /// One radio button per option. Each option's GroupName keeps the choices exclusive.
        /// </summary>
        public RadioButtonField() {
            InitializeComponent();
        }
    }
}
