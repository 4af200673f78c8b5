/*
 * Dialog view marked with IDialogView whose constructor only loads its XAML content through
 * InitializeComponent.
 */
using DrabeTia.Core.ViewModels;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs;

public partial class ImportTextDocumentsDialog : UserControl, IDialogView
{
    public ImportTextDocumentsDialog()
    {
        InitializeComponent();
    }
}
