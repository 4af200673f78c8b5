/*
 * Code-behind with no logic beyond construction, where InitializeComponent loads the elements
 * declared in the paired XAML file.
 */
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Forms;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs
{
    /// <summary>
    /// Interaction logic for SupplierRevision.xaml
    /// </summary>
    public partial class SupplierRevision : UserControl
    {
        public SupplierRevision()
        {
            InitializeComponent();
        }
    }
}
