using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs {
    /// <summary>
    /// Interaction logic for DialogPresenter.xaml
    /// </summary>
    public partial class DialogPresenter : UserControl {
        /// <summary>
        /// Shows its DataContext dialog model with the view DialogSelector picks for it.
        /// </summary>
        public DialogPresenter() {
            InitializeComponent();
        }
    }
}
