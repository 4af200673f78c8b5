/*
 * Edits a list of file URIs held by the bound view model: the add button opens a multi-select open
 * dialog and appends each chosen file, and a remove event from a child item drops the matching
 * URI.
 */
using System.Windows;
using System.Windows.Controls;
using DrabeTia.Core.ViewModels.Forms.Fields;
using Microsoft.Win32;
using System;
using System.IO;
using DrabeTia.Wpf.UserControls.Common;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for MultiFileField.xaml
    /// </summary>
    public partial class MultiFileField : UserControl {
        public MultiFileField() {
            InitializeComponent();
        }

        private void OnAddButtonClick(object sender, RoutedEventArgs e) {
            if(DataContext is MultiFileFieldViewModel fieldModel) {
                FileDialog fileDialog;
                // Only the Open dialog type is handled; for any other type the click does nothing.
                switch(fieldModel.FileDialogType) {
                    case FileDialogType.Open: {
                        fileDialog = new OpenFileDialog {
                            Multiselect = true
                        };
                        break;
                    }
                    default: return;
                }

                fileDialog.Filter = fieldModel.FileFilter;
                // The dialog is seeded from the first entry only, and only when the list is
                // non-null, non-empty and that entry is a file URI.
                if(fieldModel.Values is { Count: > 0 } && fieldModel.Values[0] is { IsFile: true } uri) {
                    fileDialog.FileName = Path.GetFileName(uri.LocalPath);
                    fileDialog.InitialDirectory = Path.GetDirectoryName(uri.LocalPath);
                }

                if(fileDialog.ShowDialog() == true) {
                    // Every file the user selected is appended, each wrapped as an absolute file
                    // URI.
                    foreach(string path in fileDialog.FileNames) {
                        fieldModel.Values.Add(new Uri(path));
                    }
                }
            }
        }

        /// <summary>
        /// Removes by the URI carried in the event, so the match relies on Uri equality with the
        /// stored entry.
        /// </summary>
        private void OnRemoveFile(object aSender, RemoveFileEventArgs someArgs) {
            if(DataContext is MultiFileFieldViewModel fieldModel) {
                fieldModel.Values.Remove(someArgs.FileUri);
            }
        }
    }
}
