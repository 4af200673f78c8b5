/*
 * A form field whose value is a single file Uri. It also holds the button label, file filter
 * string and dialog type that describe how the file is picked, and every property raises change
 * notifications.
 */
#region

using System;
using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class FileFieldViewModel : FormFieldViewModel<Uri> {
        private LocString _buttonLabel;
        public LocString ButtonLabel {
            get => _buttonLabel;
            set => SetProperty(ref _buttonLabel, value);
        }

        private string _fileFilter;
        public string FileFilter {
            get => _fileFilter;
            set => SetProperty(ref _fileFilter, value);
        }

        private FileDialogType _fileDialogType;
        public FileDialogType FileDialogType {
            get => _fileDialogType;
            set => SetProperty(ref _fileDialogType, value);
        }

        public FileFieldViewModel() { }
    }
}
