namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for DividedSummaryPerSupplier.xaml
    /// </summary>
    public partial class DividedSummaryPerSupplier : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DividedSummaryPerSupplier"/> class.
        /// </summary>
        public DividedSummaryPerSupplier()
        {
            // Loads the chart's XAML; the class has no other logic.
            InitializeComponent();
        }
    }
}
