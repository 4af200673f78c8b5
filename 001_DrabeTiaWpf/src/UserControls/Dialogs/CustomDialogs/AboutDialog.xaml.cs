using DrabeTia.Core.ViewModels;
using System.Windows.Controls;


namespace DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs;

/// <summary>
/// Interaction logic for AboutDialog.xaml
/// </summary>
public partial class AboutDialog : UserControl
{
    /// <summary>
    /// InitializeComponent creates the XAML-declared controls; the constructor does nothing else.
    /// </summary>
    public AboutDialog()
    {
        InitializeComponent();
    }
}
