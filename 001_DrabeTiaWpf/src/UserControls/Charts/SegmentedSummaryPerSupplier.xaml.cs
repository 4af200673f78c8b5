namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for SegmentedSummaryPerSupplier.xaml
    /// </summary>
    public partial class SegmentedSummaryPerSupplier : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SegmentedSummaryPerSupplier"/> class.
        /// </summary>
        public SegmentedSummaryPerSupplier()
        {
            // Loads the chart's XAML; the class has no other logic.
            InitializeComponent();
        }
    }
}
