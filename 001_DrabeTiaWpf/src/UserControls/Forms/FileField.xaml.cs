/*
 * Lets the user pick one file for a bound file field: the button opens an open or save dialog
 * chosen by the view model, seeds it from the current value, and writes the chosen path back as a
 * URI.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using DrabeTia.Core.ViewModels.Forms.Fields;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for FileField.xaml
    /// </summary>
    public partial class FileField : UserControl {
        public FileField() {
            InitializeComponent();
        }

        private void OnButtonClick(object sender, RoutedEventArgs e) {
            if(DataContext is FileFieldViewModel fieldModel) {
                // Any dialog type other than Open or Save maps to null, and the click is ignored.
                FileDialog fileDialog = fieldModel.FileDialogType switch {
                    FileDialogType.Open => new OpenFileDialog(),
                    FileDialogType.Save => new SaveFileDialog(),
                    _ => null
                };
                if(fileDialog == null) {
                    return;
                }
                fileDialog.Filter = fieldModel.FileFilter;
                if(fieldModel.Value is Uri uri && uri.IsFile) {
                    fileDialog.FileName = Path.GetFileName(uri.LocalPath);
                    fileDialog.InitialDirectory = Path.GetDirectoryName(uri.LocalPath);
                }
                // ShowDialog returns true only when the user confirms; cancelling leaves Value
                // unchanged.
                if(fileDialog.ShowDialog() == true) {
                    fieldModel.Value = new Uri(fileDialog.FileName);
                }
            }
        }
    }
}
