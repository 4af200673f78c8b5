namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TotalEvaluationScoreCostPrio2.xaml
    /// </summary>
    public partial class TotalEvaluationScoreCostPrio2 : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TotalEvaluationScoreCostPrio2"/> class.
        /// </summary>
        public TotalEvaluationScoreCostPrio2()
        {
            // Loads the chart's XAML; the class has no other logic.
            InitializeComponent();
        }
    }
}
