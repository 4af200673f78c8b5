/*
 * One entry of a combo box field: a localized label with optional format arguments, an arbitrary
 * Data payload that ComboBoxFieldViewModel.SelectByData matches against, and a flag marking the
 * entry as a separator.
 */
#region

using System.Collections.ObjectModel;
using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class ComboBoxItemViewModel : LocalizedViewModel {
        private LocString _label;
        public LocString Label {
            get => _label;
            set => SetProperty(ref _label, value);
        }

        private ObservableCollection<object> _labelArgs;
        public ObservableCollection<object> LabelArgs {
            get => _labelArgs;
            set => SetProperty(ref _labelArgs, value);
        }

        private object _data;

        public object Data {
            get => _data;
            set => SetProperty(ref _data, value);
        }

        private bool _isSeparator;

        public bool IsSeparator {
            get => _isSeparator;
            set => SetProperty(ref _isSeparator, value);
        }

        public ComboBoxItemViewModel() { }

        /// <summary>
        /// Data defaults to null, which SelectByData matches only with a null argument.
        /// </summary>
        public ComboBoxItemViewModel(LocString aLabel, object someData = null) : this() {
            Label = aLabel;
            Data = someData;
        }
    }
}
