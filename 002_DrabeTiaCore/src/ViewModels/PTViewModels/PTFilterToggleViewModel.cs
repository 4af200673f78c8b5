/*
 * Forms a tree of checkbox items that map onto filters. Selection propagates through the tree:
 * checking a node checks its parent chain, unchecking clears all its descendants, and each child's
 * IsSelected change is re-announced by its parent. Edits stay pending in the checkbox state until
 * ApplyChanges writes them into the filter and records them as committed. CancelChanges returns a
 * node to its committed state.
 */
using DrabeTia.Core.Data.Filters;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public sealed class PTFilterToggleViewModel : LocalizedViewModel
    {
        public PTObservableCollection<PTFilterToggleViewModel> Items { get; } = new PTObservableCollection<PTFilterToggleViewModel>();

        #region Fields

        private bool _isSelected;
        private bool _isSelectedTemp;
        private LocString _title;
        private bool _activateFilterOnSelected;

        #endregion

        #region Properties

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // The callback cascades. Selecting asks the parent to select, and the parent's own
                // setter then reaches its parent, up to the root. Deselecting clears each child,
                // whose setter clears its own children, down to the leaves.
                SetProperty(ref _isSelected, value, (oldValue, newValue) =>
                {
                    if (newValue) // if the new state is selected
                    {
                        var vm = Parent as PTFilterToggleViewModel;
                        if (vm != null && !vm.IsSelected)
                            vm.IsSelected = true;
                    }
                    else // if the new state is unselected
                    {
                        foreach (var child in Items)
                            child.IsSelected = false;
                    }
                });
            }
        }

        public LocString Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public Filter Filter
        { get; }

        public ICommand ToggleSelectionCommand
        { get; }

        #endregion

        #region Constructors

        public PTFilterToggleViewModel(LocString aTitle, Filter aFilter, bool shouldActivateFilterOnSelected = false, PTFilterToggleViewModel[] someChildren = null)
        {
            Title = aTitle;
            Filter = aFilter;
            _activateFilterOnSelected = shouldActivateFilterOnSelected;

            // What a checked box means depends on the flag. When the flag is set, checked means
            // the filter is enabled; otherwise checked means it is disabled. For example, with the
            // flag off and an enabled filter, the item starts unchecked. A toggle without a filter
            // starts checked.
            if (aFilter != null)
                _isSelected = shouldActivateFilterOnSelected ? aFilter.IsEnabled : !aFilter.IsEnabled;
            else
                _isSelected = true;
            // This starting state is the committed state that HasChanges compares against and
            // CancelChanges returns to.
            _isSelectedTemp = _isSelected;

            // Subscribed before the children are added, so the initial children also get the
            // IsSelected relay.
            CollectionChangedEventManager.AddHandler(Items, OnItemsCollectionChanged);
            if (someChildren != null)
            {
                foreach (var item in someChildren)
                    Items.Add(item);
            }
            ToggleSelectionCommand = new RelayCommand(ToggleSelectionAction);
        }

        #endregion

        #region Public Methods

        public void ApplyChanges()
        {
            _isSelectedTemp = _isSelected;
            if (Filter != null)
            {
                // Uses the same mapping as the constructor, so applying right after construction
                // leaves the filter as it was.
                Filter.IsEnabled = _activateFilterOnSelected ? _isSelected : !_isSelected;
            }
        }

        // Sets query checkboxes to saved temp
        public void CancelChanges()
        {
            // Writes the field directly, so no notification is raised and the parent/child cascade
            // does not run; only this node is restored.
            _isSelected = _isSelectedTemp;
        } 

        public bool HasChanges()
            => _isSelected != _isSelectedTemp;

        #endregion

        #region Event Handling

        private void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
        {
            // Shared child handling runs first. Then each added toggle is subscribed so its
            // IsSelected changes surface on this node; other collection actions are not handled
            // here.
            ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);

            switch (anEvent.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        // check if we need to update our checkbox
                        foreach (var item in anEvent.NewItems)
                        {
                            if (item is PTFilterToggleViewModel child)
                                child.PropertyChanged += new PropertyChangedEventHandler(OnFilterTogglePropertyChanged);
                        }
                        break;
                    }
            }
        }
        #endregion

        #region Actions

        private void ToggleSelectionAction()
        {
            IsSelected = !IsSelected; // update the new state
        }
        #endregion

        #region Methods

        private void OnFilterTogglePropertyChanged(object aSender, PropertyChangedEventArgs anArg)
        {
            if (anArg.PropertyName == nameof(IsSelected))
                NotifyPropertyChanged(nameof(IsSelected));
        }

        /// <summary>
        /// Depth-first search that returns true at the first selected toggle at any depth. It
        /// returns false for an empty collection.
        /// </summary>
        private bool CheckIfAnyChildIsSelected(PTObservableCollection<PTFilterToggleViewModel> someFilterItems)
        {
            foreach (var filtertoggle in someFilterItems)
            {
                if (filtertoggle.IsSelected)
                    return true;
                if (CheckIfAnyChildIsSelected(filtertoggle.Items))
                    return true;
            }

            return false;
        }
        #endregion
    }
}
