/*
 * Backs a dialog where the user picks which applicable responding companies are shown in results.
 * The constructor wraps each applicable company of the project in a selectable item and listens to
 * that item's property changes. An IsSelected change clears the cached all-selected flag,
 * refreshes the master switch text and re-checks whether Save is enabled. Save copies each item's
 * selection to its company's ShouldShowInResults inside a deferred refresh of the passed
 * collection view, then closes. Cancel only closes and leaves the companies untouched.
 */
#region

using System;
using System.Collections.Specialized;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using System.Linq;
using System.Windows.Input;
using System.ComponentModel;
using System.Collections.Generic;
using DrabeTia.Core.Data;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.Helpers;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.CustomForms {
    public sealed class FilterSuppliersDialogFormViewModel : FormViewModel {
        #region Public Properties

        public PTObservableCollection<PTFilterSupplierItemViewModel> SupplierItems { get; set; } = new();
        public ICommand CancelCommand { get; }
        public IPTCommand SaveCommand { get; }
        public ICommand ToggleAllSelectionCommand { get; }
        private readonly Action _closeAction;

        private readonly List<PTRespondingCompanyViewModel> _applicableSuppliers;

        /// <summary>
        /// Cache of whether every item is selected; null means it must be recomputed, which happens
        /// after any IsSelected change.
        /// </summary>
        bool? _areAllSelected = null;
        public bool AreAllSelected {
            get {
                if (_areAllSelected == null) {
                    // With no items, Any returns false, so an empty list counts as all selected.
                    var someUnselectedCompanies = SupplierItems.Any((s) => {
                        return !s.IsSelected;
                    });
                    _areAllSelected = !someUnselectedCompanies;
                }
                return (bool)_areAllSelected;
            }
        }
        public LocString MasterSwitchText {
            get {
                return AreAllSelected ? LocStrings.CommonButton_DeselectAll : LocStrings.CommonButton_SelectAll;
            }
        }

        private readonly ICollectionView _someRespondingCompanies;
        #endregion

        #region Construction
        public FilterSuppliersDialogFormViewModel(
                ref PTProcurementProjectViewModel aProject,
                ICollectionView someRespondingCompanies,
                Action aCloseAction) {
            // Subscribed before BuildSupplierItems runs, so the child-change handler sees every
            // item added there.
            SupplierItems.CollectionChanged += OnSupplierItemsCollectionChanged;
            _closeAction = aCloseAction;
            // Only companies flagged applicable get an item, and the list is taken once here.
            _applicableSuppliers = aProject.RespondingCompanies.Where((s) => s.IsApplicable).ToList();
            _someRespondingCompanies = someRespondingCompanies;

            BuildSupplierItems();

            CancelCommand = new RelayCommand(CancelAction);
            // Save is enabled only while at least one item reports HasChanges.
            SaveCommand = new RelayCommand(SaveAction, () =>
                SupplierItems.Any((si) => si.HasChanges)
            );
            ToggleAllSelectionCommand = new RelayCommand(ToggleAllSelectionAction);
        }

        private void CancelAction() {
            _closeAction();
        }

        private void BuildSupplierItems() {
            _applicableSuppliers.ForEach((s) => {
                var item = new PTFilterSupplierItemViewModel(s);
                item.PropertyChanged += OnSupplierItemPropertyChanged;
                SupplierItems.Add(item);
            });
        }

        private void OnSupplierItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs someArgs) {
            ViewModelHelpers.OnChildrenChangedHandler(this, aSender, someArgs);
        }

        private void OnSupplierItemPropertyChanged(object aSender, PropertyChangedEventArgs anArg) {
            if (anArg.PropertyName != nameof(PTFilterSupplierItemViewModel.IsSelected)) {
                return;
            }

            _areAllSelected = null;
            NotifyPropertyChanged(nameof(AreAllSelected));
            NotifyPropertyChanged(nameof(MasterSwitchText));
            SaveCommand.OnCanExecuteChanged();
        }

        private void ToggleAllSelectionAction() {
            // Example: with two of three items selected, AreAllSelected is false, so all three
            // become selected; when all are selected, all become deselected.
            var setTo = !AreAllSelected;

            foreach (var item in SupplierItems) {
                item.IsSelected = setTo;
            }
            SaveCommand.OnCanExecuteChanged();
        }

        private void SaveAction() {
            // DeferRefresh holds the view's refresh until the using block ends, so the view
            // refreshes once after every flag is set rather than once per company.
            using (_someRespondingCompanies.DeferRefresh()) {
                foreach (var supplierItem in SupplierItems) {
                    var isSelected = supplierItem.IsSelected;

                    supplierItem.Supplier.ShouldShowInResults = isSelected;
                }
                _closeAction();
            }
        }
        #endregion
    }
}
