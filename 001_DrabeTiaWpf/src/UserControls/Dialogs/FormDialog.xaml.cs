/*
 * IDialogView control whose code-behind just builds its XAML-defined content on construction.
 */
using DrabeTia.Core.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Dialogs;

public partial class FormDialog : UserControl, IDialogView
{
    public FormDialog()
    {
        InitializeComponent();
    }
}
