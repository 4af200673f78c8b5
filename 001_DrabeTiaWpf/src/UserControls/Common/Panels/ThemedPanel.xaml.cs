namespace DrabeTia.Wpf.UserControls.Common.Panels
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ThemedPanel.xaml
    /// </summary>
    public partial class ThemedPanel : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ThemedPanel"/> class.
        /// </summary>
        public ThemedPanel()
        {
            // Loads the panel's XAML; the class adds nothing beyond its markup.
            InitializeComponent();
        }
    }
}
