using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.Results
{

    /// <summary>
    /// Interaction logic for ResultSummary.xaml
    /// </summary>
    public partial class ResultSummary : UserControl
    {

        /// <summary>
        /// Code-behind only loads the XAML; layout and bindings live there.
        /// </summary>
        public ResultSummary()
        {
            InitializeComponent();
        }

    }
}
