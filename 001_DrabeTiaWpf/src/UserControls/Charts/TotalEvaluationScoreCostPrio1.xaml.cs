namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TotalEvaluationScoreCostPrio1.xaml
    /// </summary>
    public partial class TotalEvaluationScoreCostPrio1 : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TotalEvaluationScoreCostPrio1"/> class.
        /// </summary>
        public TotalEvaluationScoreCostPrio1()
        {
            // Loads the chart's XAML; the class has no other logic.
            InitializeComponent();
        }
    }
}
