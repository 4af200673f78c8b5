/*
 * Plain code-behind: constructing the control runs InitializeComponent to instantiate the
 * XAML-defined elements, and no further logic or state exists here.
 */
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Dialogs;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs
{
    /// <summary>
    /// Interaction logic for EvaluateFunctionalDemandDialog.xaml
    /// </summary>
    public partial class EvaluateFunctionalDemandDialog : UserControl
    {
        public EvaluateFunctionalDemandDialog()
        {
            InitializeComponent();
        }
    }
}
