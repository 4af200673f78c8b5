using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Start
{
    /// <summary>
    /// Interaction logic for OpenRecent.xaml
    /// </summary>
    public partial class OpenRecent : UserControl
    {
        /// <summary>
        /// StartContentSelector shows this view for an OpenRecentViewModel item.
        /// </summary>
        public OpenRecent()
        {
            this.InitializeComponent();
        }
    }
}
