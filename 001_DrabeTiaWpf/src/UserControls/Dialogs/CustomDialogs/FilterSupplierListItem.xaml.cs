/*
 * Minimal code-behind: its constructor runs InitializeComponent to create the XAML-declared
 * content, and the class defines nothing else.
 */
using DrabeTia.Core.ViewModels;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs
{
    /// <summary>
    /// Interaction logic for FilterSupplierListItem.xaml
    /// </summary>
    public partial class FilterSupplierListItem : UserControl
    {
        public FilterSupplierListItem()
        {
            InitializeComponent();
        }
    }
}
