/*
 * Exposes a collection view read through a getter and re-announces it when a given property of
 * another object changes. It also offers two commands over a list of selected items. The default
 * command hands each item to a caller-supplied action. The delete command first adds a
 * confirmation dialog to the window view model and hands the items to the delete action only when
 * the user confirms.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Dialogs;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.Common
{
    public class ExpandableListViewModel<TExpandableFlags> : ViewModelBase where TExpandableFlags : System.Enum
    {
        private readonly Func<ICollectionView> _collectionViewGetter;
        private readonly TExpandableFlags _expandableFlag;
        private readonly Action<object> _defaultAction;
        private readonly Action<object> _deleteAction;

        /// <summary>
        /// No value is cached: each read calls the getter, so after a change notice bindings
        /// receive whatever the getter returns at that moment.
        /// </summary>
        public ICollectionView CollectionView => _collectionViewGetter();

        private SelectionMode _selectionMode = SelectionMode.Extended;
        public SelectionMode SelectionMode { get => _selectionMode; set => SetProperty(ref _selectionMode, value); }

        /// <summary>
        /// -1 stands for no selected item, matching the WPF selector convention.
        /// </summary>
        private int _selectedIndex = -1;
        public int SelectedIndex { get => _selectedIndex; set => SetProperty(ref _selectedIndex, value); }

        public ICommand DefaultActionCommand { get; }
        public ICommand DeleteSelectedCommand { get; }

        public ExpandableListViewModel(Func<ICollectionView> aCollectionViewGetter, 
                                        INotifyPropertyChanged aCollectionViewDependency,
                                        string aCollectionViewDependencyProperty,
                                        TExpandableFlags anExpandableFlag,
                                        Action<object> aDefaultAction, 
                                        Action<object> aDeleteAction)
        {
            _collectionViewGetter = aCollectionViewGetter;
            // The weak event manager does not keep this view model alive through the dependency,
            // and only changes of the named property reach OnCollectionViewChanged.
            PropertyChangedEventManager.AddHandler(aCollectionViewDependency, OnCollectionViewChanged, aCollectionViewDependencyProperty);

            _defaultAction = aDefaultAction;
            _deleteAction = aDeleteAction;

            _expandableFlag = anExpandableFlag;
            DefaultActionCommand = new RelayCommand<object>(DefaultAction);
            DeleteSelectedCommand = new RelayCommand<object>(DeleteSelectedAction);
        }

        private void OnCollectionViewChanged(object aSender, PropertyChangedEventArgs someArgs)
        {
            NotifyPropertyChanged(nameof(CollectionView));
        }

        private void DefaultAction(object aSelection)
        {
            if(aSelection is IList selection)
            {
                selection.GetOptimizedSelection().ForEach(_defaultAction);
                return;
            }

            // Any parameter that is not an IList, null included, is passed with its type (null for
            // null) to the assert helper.
            AssertHelpers.Throw<ArgumentException>(this, LocStrings.Exception_UnhandledCase, aSelection?.GetType());
        }


        private void DeleteSelectedAction(object aSelection)
        {
            if(aSelection is IList selection)
            {
                var window = GetWindowViewModel();
                window.Dialogs.Add(new ConfirmDialogViewModel(LocStrings.Confirm_CommonHeader_Delete, LocStrings.Confirm_DeleteSelected_Few,
                    (aConfirmDialogViewModel, aResult) => 
                    {
                        // The captured list is read when the dialog answers, not when the command
                        // ran, so its contents at that moment are what get deleted.
                        if (aResult)
                        {
                            selection.GetOptimizedSelection().ForEach(_deleteAction);
                        }

                        // Runs for both answers, so the dialog is removed from the window's list
                        // on Delete and on Cancel.
                        window.Dialogs.Remove(aConfirmDialogViewModel);
                    }, 
                    LocStrings.CommonButton_Delete, LocStrings.CommonButton_Cancel));
                return;
            }

            AssertHelpers.Throw<ArgumentException>(this, LocStrings.Exception_UnhandledCase, aSelection?.GetType());
        }
    }
}
