/*
 * Backs a dialog that edits a tree of filter toggles and commits or discards the edits as a whole.
 * The top-level toggles come from the passed hierarchy container and are watched through weak
 * event managers for IsSelected changes. Those changes clear the cached all-selected flag and
 * re-evaluate Save. Applying, cancelling, toggling all, the all-selected check and the change
 * check all recurse through each toggle's child Items. Save and Cancel both end in CloseAction,
 * which detaches the handlers, empties Items and then runs the caller's close action.
 */
#region

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;
using DrabeTia.Core.Data;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.Helpers;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.CustomForms {
    public sealed class HierarchicalFilterDialogFormViewModel : FormViewModel {

        #region Public Properties
        public ICommand CancelCommand { get; }
        public IPTCommand SaveCommand { get; }
        public ICommand ToggleAllSelectionCommand { get; }
        /// <summary>
        /// Computed lazily over the whole tree and cached in _areAllSelected until
        /// InvalidateAreAllSelected clears it.
        /// </summary>
        public bool AreAllSelected {
            get {
                if (_areAllSelected == null) {
                    _areAllSelected = CheckIfAllAreSelected(Items);
                }
                return (bool)_areAllSelected;
            }
        }
        public LocString MasterSwitchText {
            get {
                return AreAllSelected ? LocStrings.CommonButton_DeselectAll : LocStrings.CommonButton_SelectAll;
            }
        }

        
        public PTObservableCollection<PTFilterToggleViewModel> Items { get; } = new();
        
        #endregion

        #region Public Methods

        public HierarchicalFilterDialogFormViewModel(IRoot aRoot, ref FilterHierarchyContainer aFilterHierarchyObject, 
                ICollectionView somePTViewModels, Action aCloseAction) {

            _closeAction = aCloseAction;
            _somePTViewModels = somePTViewModels;

            // The constructor only reads the container: its title and its top-level items.
            Title = aFilterHierarchyObject.Title;
            CancelCommand = new RelayCommand(CancelAction);
            // Save is enabled only while some toggle at any depth reports changes.
            SaveCommand = new RelayCommand(SaveAction, () => HasChanges(Items));
            ToggleAllSelectionCommand = new RelayCommand(ToggleAllSelectionAction);

            CollectionChangedEventManager.AddHandler(Items, OnItemsCollectionChanged);
            
            foreach (var filterToggleVm in aFilterHierarchyObject.Items) {
                // Handlers go only on top-level toggles; after changing nested toggles,
                // ToggleAllSelectionAction invalidates explicitly.
                PropertyChangedEventManager.AddHandler(filterToggleVm, OnFilterTogglePropertyChanged, nameof(PTFilterToggleViewModel.IsSelected));
                Items.Add(filterToggleVm);
            }
        }
        
        

        /// <summary>
        /// Public so callers can force the cached flag, the master switch text and Save's enabled
        /// state to be re-evaluated.
        /// </summary>
        public void InvalidateAreAllSelected() {
            _areAllSelected = null;
            NotifyPropertyChanged(nameof(AreAllSelected));
            NotifyPropertyChanged(nameof(MasterSwitchText));
            SaveCommand.OnCanExecuteChanged();
        }

        #endregion

        #region Private Methods


        private void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent) {
            ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
        }

        private void CancelAction() {
            // Pending edits are reverted at every level before closing.
            CancelChanges(Items);
            CloseAction();
        }

        private void SaveAction() {
            // The view's refresh waits until applying and closing have both finished, so it
            // refreshes once.
            using (_somePTViewModels.DeferRefresh()) {
                ApplyChanges(Items);
                CloseAction();
            }
        }

        /// <summary>
        /// Depth-first: each toggle applies its own change before its children do.
        /// </summary>
        private void ApplyChanges(PTObservableCollection<PTFilterToggleViewModel> someFilterItems) {
            foreach (PTFilterToggleViewModel filterItemVm in someFilterItems) {
                filterItemVm.ApplyChanges();
                ApplyChanges(filterItemVm.Items);
            }
        }

        private void CancelChanges(PTObservableCollection<PTFilterToggleViewModel> someFilterItems) {
            foreach (PTFilterToggleViewModel filterItemVm in someFilterItems) {
                filterItemVm.CancelChanges();
                CancelChanges(filterItemVm.Items);
            }
        }

        private void CloseAction() {
            // Handlers are detached before Items is emptied and before the caller's close action
            // runs.
            foreach (var filterToggleVm in Items) {
                PropertyChangedEventManager.RemoveHandler(filterToggleVm, OnFilterTogglePropertyChanged, nameof(PTFilterToggleViewModel.IsSelected)); 
            }
            while (Items.Count > 0) {
                Items.RemoveAt(0);
            }
            _closeAction();
        }
        
        private void ToggleAllSelectionAction() {
            // The target comes from the whole tree: if any toggle at any depth is unselected,
            // everything becomes selected; otherwise everything becomes deselected.
            ToggleAllSelections(Items, !AreAllSelected);
            InvalidateAreAllSelected();
        }

        private void ToggleAllSelections(PTObservableCollection<PTFilterToggleViewModel> someFilterItems, 
                in bool shouldBeSelected) {
            foreach (PTFilterToggleViewModel filterItemVm in someFilterItems) {
                // Only toggles whose state differs are assigned, so only toggles that actually
                // flip are touched.
                if (filterItemVm.IsSelected != shouldBeSelected) {
                    filterItemVm.IsSelected = shouldBeSelected;
                }
                ToggleAllSelections(filterItemVm.Items, shouldBeSelected);
            }
        }

        private void OnFilterTogglePropertyChanged(object aSender, PropertyChangedEventArgs anArg) {
            if (anArg.PropertyName != nameof(PTFilterToggleViewModel.IsSelected)) {
                return;
            }
            InvalidateAreAllSelected();
        }
        
        /// <summary>
        /// Stops at the first unselected toggle, and an empty collection counts as all selected.
        /// Example: a selected parent with one unselected child returns false.
        /// </summary>
        private bool CheckIfAllAreSelected(PTObservableCollection<PTFilterToggleViewModel> someFilterItems) {
            foreach (PTFilterToggleViewModel filterItemVm in someFilterItems) {
                if (!filterItemVm.IsSelected) {
                    return false;
                }
                if (!CheckIfAllAreSelected(filterItemVm.Items)) {
                    return false;
                }
                
            }
            return true;
        }
        
        /// <summary>
        /// True as soon as any toggle or any descendant reports HasChanges; false for an empty
        /// tree.
        /// </summary>
        private bool HasChanges(PTObservableCollection<PTFilterToggleViewModel> someFilterItems) {
            foreach (PTFilterToggleViewModel filterItemVm in someFilterItems) {
                if (filterItemVm.HasChanges()) {
                    return true;
                }

                if (HasChanges(filterItemVm.Items)) {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Private Members
   
        private readonly Action _closeAction;

        private readonly ICollectionView _somePTViewModels;

        private bool? _areAllSelected = null;
        
        #endregion
    }
}
