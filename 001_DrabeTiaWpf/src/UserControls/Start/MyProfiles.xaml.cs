using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Start
{
    /// <summary>
    /// Interaction logic for MyProfiles.xaml
    /// </summary>
    public partial class MyProfiles : UserControl
    {
        /// <summary>
        /// StartContentSelector shows this view for a MyProfilesViewModel item.
        /// </summary>
        public MyProfiles()
        {
            this.InitializeComponent();
        }
    }
}
