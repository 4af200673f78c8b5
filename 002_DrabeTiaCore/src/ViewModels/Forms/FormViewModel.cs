/*
 * Base view model for a form. It holds a localized title with its format arguments, a list of
 * field view models and a list of button commands. Subclasses add fields through RegisterFields
 * and callers add buttons through AddButtons. Both lists are protected collections whose changes
 * go to ViewModelHelpers.OnChildrenChangedHandler, and they are exposed as read-only views.
 * CloseParentDialog finds the enclosing DialogViewModel and closes it.
 */
using System;
using System.Collections.ObjectModel;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Forms.Fields;

namespace DrabeTia.Core.ViewModels.Forms
{
    public class FormViewModel : LocalizedViewModel
    {
        private LocString _title;
        public LocString Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
        public ObservableCollection<object> TitleArgs { get; } = new ObservableCollection<object>();
        public ReadOnlyObservableCollection<FormFieldViewModel> Fields { get; }
        public ReadOnlyObservableCollection<ButtonCommandModel> Buttons { get; }

        /// <summary>
        /// Forwards a null title, so Title stays null until it is assigned.
        /// </summary>
        public FormViewModel()
            : this(null) { }

        public FormViewModel(LocString aTitle = null)
        {
            Title = aTitle;

            // Field initializers run before this body whatever their position in the class, so
            // both collections already exist when the handlers are attached.
            _fields.CollectionChanged += OnChildrenChanged;
            _buttons.CollectionChanged += OnChildrenChanged;

            // The wrappers are live views of the protected collections, so later additions through
            // RegisterFields or AddButtons show up in Fields and Buttons.
            Fields = new ReadOnlyObservableCollection<FormFieldViewModel>(_fields);
            Buttons = new ReadOnlyObservableCollection<ButtonCommandModel>(_buttons);
        }

        protected ObservableCollection<FormFieldViewModel> _fields = new ObservableCollection<FormFieldViewModel>();
        protected ObservableCollection<ButtonCommandModel> _buttons = new ObservableCollection<ButtonCommandModel>();

        protected void RegisterFields(params FormFieldViewModel[] someModels)
        {
            foreach (var m in someModels)
                _fields.Add(m);
        }

        public void AddButtons(params ButtonCommandModel[] someModels)
        {
            foreach (var m in someModels)
                _buttons.Add(m);
        }

        public object CloseParentDialog()
        {
            var f = FindAncestor<DialogViewModel>(true);

            // With no DialogViewModel ancestor, if Ensure returns false the method returns null
            // instead of a close result.
            if (!AssertHelpers.Ensure<InvalidOperationException>(this, f != null, LocStrings.Exception_FormNotChildOfDialog))
                return null;

            return f.Close();
        }

        public object CloseParentDialog(object aDialogResult)
        {
            DialogViewModel f = FindAncestor<DialogViewModel>(true);

            if (!AssertHelpers.Ensure<InvalidOperationException>(this, f != null, LocStrings.Exception_FormNotChildOfDialog))
                return null;

            // Same lookup as the overload above, but hands the given result to the dialog's Close.
            return f.Close(aDialogResult);
        }

        private void OnChildrenChanged(object aSender, System.Collections.Specialized.NotifyCollectionChangedEventArgs anEvent)
        {
            // Both collections share this handler, and the sender passed through is what tells a
            // field change apart from a button change.
            ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
        }
    }
}
