/*
 * Code-behind containing only a constructor, which calls InitializeComponent to build the control
 * from its XAML markup; no events are handled here.
 */
using DrabeTia.Core.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs
{
    /// <summary>
    /// Interaction logic for HierarchicalFilterDialog.xaml
    /// </summary>
    public partial class HierarchicalFilterDialog : UserControl
    {
        public HierarchicalFilterDialog()
        {
            InitializeComponent();
        }
    }
}
