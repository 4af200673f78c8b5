using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Start
{
    /// <summary>
    /// Interaction logic for Settings.xaml
    /// </summary>
    public partial class Settings : UserControl
    {
        /// <summary>
        /// StartContentSelector shows this view for a SettingsViewModel item.
        /// </summary>
        public Settings()
        {
            this.InitializeComponent();
        }
    }
}
