using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls
{
    /// <summary>
    /// Interaction logic for DocumentsSummary.xaml
    /// </summary>
    public partial class DocumentsSummary : UserControl
    {
        /// <summary>
        /// Layout lives entirely in the XAML. This only loads it.
        /// </summary>
        public DocumentsSummary()
        {
            this.InitializeComponent();
        }
    }
}
