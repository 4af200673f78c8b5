using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Start
{
    /// <summary>
    /// Interaction logic for SendFeedback.xaml
    /// </summary>
    public partial class SendFeedback : UserControl
    {
        /// <summary>
        /// StartContentSelector shows this view for a SendFeedbackViewModel item.
        /// </summary>
        public SendFeedback()
        {
            this.InitializeComponent();
        }
    }
}
