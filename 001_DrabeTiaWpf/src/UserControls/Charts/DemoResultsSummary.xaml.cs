namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for DemoResultsSummary.xaml
    /// </summary>
    public partial class DemoResultsSummary : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DemoResultsSummary"/> class.
        /// </summary>
        public DemoResultsSummary()
        {
            // Loads the chart's XAML; the class has no other logic.
            InitializeComponent();
        }
    }
}
