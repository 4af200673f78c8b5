namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TotalEvaluationScorePerformancePrio.xaml
    /// </summary>
    public partial class TotalEvaluationScorePerformancePrio : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TotalEvaluationScorePerformancePrio"/> class.
        /// </summary>
        public TotalEvaluationScorePerformancePrio()
        {
            // Loads the chart's XAML; the class has no other logic.
            InitializeComponent();
        }
    }
}
