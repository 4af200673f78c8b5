namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ResultSummaryCompaniesTotalScore.xaml
    /// </summary>
    public partial class ResultSummaryCompaniesTotalScore : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResultSummaryCompaniesTotalScore"/> class.
        /// </summary>
        public ResultSummaryCompaniesTotalScore()
        {
            // Loads the chart's XAML; the class has no other logic.
            InitializeComponent();
        }
    }
}
