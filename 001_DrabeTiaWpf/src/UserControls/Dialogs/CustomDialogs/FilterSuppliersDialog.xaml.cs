/*
 * The constructor only calls InitializeComponent, creating the controls declared in XAML; this
 * code-behind carries no additional behaviour.
 */
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Dialogs;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs;

/// <summary>
/// Interaction logic for FilterSuppliersDialog.xaml
/// </summary>
public partial class FilterSuppliersDialog : UserControl
{
    public FilterSuppliersDialog()
    {
        InitializeComponent();
    }
}
