namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ResultsPresentation.xaml
    /// </summary>
    public partial class ResultsPresentation : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResultsPresentation"/> class.
        /// </summary>
        public ResultsPresentation()
        {
            // Loads the view's XAML; the class has no other logic.
            InitializeComponent();
        }
    }
}
