/*
 * Models a combo box field as a collection of items plus a selected index, with SelectedValue
 * derived from both. Replacing Values moves the parent links and the change subscription from the
 * old collection to the new one. It then either keeps the index if it still fits the new list or
 * resets it.
 */
#region

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class ComboBoxFieldViewModel : FormFieldViewModel {
        /// <summary>
        /// Index meaning no selection; SelectedValue is null for it.
        /// </summary>
        public static readonly int INVALID_INDEX = -1;
        private ObservableCollection<ComboBoxItemViewModel> _values;

        private int _selectedIndex = INVALID_INDEX;
        
        public int SelectedIndex {
            get => _selectedIndex;
            set {
                var valueChanged = SetProperty(ref _selectedIndex, value);
                // SelectedValue is derived from the index, so it is announced whenever the index
                // actually changes.
                if (valueChanged) NotifyPropertyChanged(nameof(SelectedValue));
            }
        }

        public ObservableCollection<ComboBoxItemViewModel> Values {
            get => _values;
            set => SetProperty(ref _values, value, (oldValues, newValues) => {
                if (oldValues != null) {
                    ViewModelHelpers.AssignParentToCollection(null, oldValues);
                    oldValues.CollectionChanged -= OnValuesChanged;
                }

                if (newValues != null) {
                    ViewModelHelpers.AssignParentToCollection(this, newValues);
                    newValues.CollectionChanged += OnValuesChanged;
                }

                // Example: index 2 with a new list of 5 items keeps 2 and re-announces both
                // properties; an index that falls outside the new list is reset to 0, or to
                // INVALID_INDEX when _values is null.
                if (newValues != null && _selectedIndex >= 0 && _selectedIndex < newValues.Count) {
                    InvokePropertyChanged(nameof(SelectedIndex));
                    InvokePropertyChanged(nameof(SelectedValue));
                } else {
                    SelectedIndex = _values == null ? INVALID_INDEX : 0;
                }
            });
        }

        /// <summary>
        /// Null when there are no values or the index is out of range, so a stale index never
        /// throws here.
        /// </summary>
        public ComboBoxItemViewModel SelectedValue
            => _values == null ? null :
                _selectedIndex >= 0 && _selectedIndex < _values.Count ? _values[_selectedIndex] : null;

        public ComboBoxFieldViewModel(LocString aLabel, ObservableCollection<ComboBoxItemViewModel> someValues, int aSelectedIndex = 0) : base(aLabel, null) {
            Values = someValues;
            // Set after Values, because assigning Values may reset the index.
            SelectedIndex = aSelectedIndex;
        }

        public ComboBoxFieldViewModel Copy() {
            // MemberwiseClone copies field references, so the copy shares the same Values
            // collection instance with the original.
            return (ComboBoxFieldViewModel) MemberwiseClone();
        }

        public void SetValues(ComboBoxFieldViewModel other) {
            Label = other.Label;
            Values = other.Values;
            SelectedIndex = other.SelectedIndex;
        }
        
        /// <summary>
        /// Selects the first item whose Data equals the argument under the default comparer, and
        /// leaves the selection unchanged when nothing matches or Values is null. The cast to T
        /// throws if an item's Data cannot be cast to T.
        /// </summary>
        public void SelectByData<T>(T data) {
            if (Values == null) {
                return;
            }
            
            for (var i = 0; i < Values.Count; ++i) {
                var item = Values[i];
                if (!EqualityComparer<T>.Default.Equals((T) item.Data, data)) {
                    continue;
                }

                SelectedIndex = i;
                break;
            }
        }

        private void OnValuesChanged(object aSender, NotifyCollectionChangedEventArgs anEvent) {
            ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
        }
    }
}
