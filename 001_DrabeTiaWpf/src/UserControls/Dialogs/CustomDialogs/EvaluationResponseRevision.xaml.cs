/*
 * Code-behind with no state or handlers: the constructor calls InitializeComponent so the elements
 * declared in the paired XAML file exist.
 */
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Forms;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs
{
    /// <summary>
    /// Interaction logic for EvaluationResponseRevision.xaml
    /// </summary>
    public partial class EvaluationResponseRevision : UserControl
    {
        public EvaluationResponseRevision()
        {
            InitializeComponent();
        }
    }
}
