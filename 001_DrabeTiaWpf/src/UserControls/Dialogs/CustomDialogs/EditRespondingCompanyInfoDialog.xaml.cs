/*
 * Code-behind adding no logic of its own: the constructor only calls InitializeComponent, which
 * builds the element tree declared in the paired XAML.
 */
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.Forms;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs
{
    /// <summary>
    /// Interaction logic for EditRespondingCompanyInfoDialog.xaml
    /// </summary>
    public partial class EditRespondingCompanyInfoDialog : UserControl
    {
        public EditRespondingCompanyInfoDialog()
        {
            InitializeComponent();
        }
    }
}
