/*
 * Code-behind whose constructor only loads the control's XAML markup through InitializeComponent;
 * everything visible is defined there.
 */
using DrabeTia.Core.ViewModels;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs;

/// <summary>
/// Interaction logic for ActivateLicenseDialog.xaml
/// </summary>
public partial class ActivateLicenseDialog : UserControl
{
    public ActivateLicenseDialog()
    {
        InitializeComponent();
    }
}
