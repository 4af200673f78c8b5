/*
 * A form field holding several file Uris in an observable collection, plus the button label, file
 * filter and dialog type used to pick them. Any change inside the collection is re-announced as a
 * change of Values itself.
 */
#region

using System;
using System.Collections.Specialized;
using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class MultiFileFieldViewModel : FormFieldViewModel {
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

        private PTObservableCollection<Uri> _values = new();

        public PTObservableCollection<Uri> Values {
            get => _values;
            set => SetProperty(ref _values, value);
        }

        public MultiFileFieldViewModel() {
            // CollectionChangedEventManager holds the handler weakly, so the collection's
            // subscription does not keep this field alive.
            CollectionChangedEventManager.AddHandler(Values, OnValueCollectionChanged);
        }

        private void OnValueCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent) {
            // Raising a change for Values lets bindings on the property re-evaluate when items
            // change, even though the collection reference stays the same.
            NotifyPropertyChanged(nameof(Values));
        }
    }
}
