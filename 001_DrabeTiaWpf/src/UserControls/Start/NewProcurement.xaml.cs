using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Start
{
    /// <summary>
    /// Interaction logic for NewProcurement.xaml
    /// </summary>
    public partial class NewProcurement : UserControl
    {
        /// <summary>
        /// StartContentSelector has no entry for this view, so it never picks it.
        /// </summary>
        public NewProcurement()
        {
            this.InitializeComponent();
        }
    }
}
