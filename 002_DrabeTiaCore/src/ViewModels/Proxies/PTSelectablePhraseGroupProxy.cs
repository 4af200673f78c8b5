/*
 * Wraps a phrase group view model as a selectable, expandable tree node and mirrors its children
 * as selectable proxies of the same item type. The group's own selection is derived from its
 * children: each child's IsSelected or IsDeleted change marks it dirty, and the getter recomputes
 * true, false or null (mixed) on the next read. Commands open dialogs to add phrases or groups and
 * to rename, paste clipboard JSON, and delete with confirmation. Additions go to the wrapped group
 * first, then a proxy is added to Items and initialized inside a deferred flat-hierarchy refresh.
 * Initialize must run before the item operations, since it sets the wrapped group they read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DrabeTia.Core.Data;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Helpers.Json;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.Clipboard;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.PTViewModels.Phrases;

namespace DrabeTia.Core.ViewModels.Proxies
{
    public class PTSelectablePhraseGroupProxy : PTSelectablePhraseProxy, IPTContainer<PTSelectablePhraseProxy>, IExpandableItem<PhraseHierarchyExpandedFlags>
    {
        /// <summary>
        /// Set by InvalidateSelectedState; while true, the IsSelected getter recomputes from Items,
        /// stores the result in the base value and clears the flag.
        /// </summary>
        private bool _isSelectedDirty;
        /// <summary>
        /// Assigned in Initialize; its Items seed the proxies, added phrases and groups go into it,
        /// and renaming writes its Title.
        /// </summary>
        private PTPhraseGroupViewModelBase _phraseGroup;

        /// <summary>
        /// False when Items is empty or every child is deleted.
        /// </summary>
        private bool HasNonDeletedItems => Items.Any(aPhrase => !aPhrase.IsDeleted);

        public Flags<PhraseHierarchyExpandedFlags> ExpandedFlags { get; } = new Flags<PhraseHierarchyExpandedFlags>();
        public PTObservableCollection<PTSelectablePhraseProxy> Items { get; } = new PTObservableCollection<PTSelectablePhraseProxy>();
        public ICommand ToggleExpandedState { get; }
        public ICommand ExpandBranchCommand { get; }
        public ICommand CollapseBranchCommand { get; }
        public ICommand AddPhraseCommand { get; }
        public ICommand AddPhraseGroupCommand { get; }
        public ICommand EditPhraseGroupCommand { get; }
        public ICommand ApplyClipboardDataCommand { get; }

        /// <summary>
        /// The setter writes the base value without clearing the dirty flag, so a pending recompute
        /// still replaces a value set directly here on the next read.
        /// </summary>
        public override bool? IsSelected
        {
            get
            {
                if (_isSelectedDirty)
                {
                    base.IsSelected = GetIsSelectedState();
                    _isSelectedDirty = false;
                }

                return base.IsSelected;
            }
            set => base.IsSelected = value;
        }

        /// <summary>
        /// Items changes are observed through the weak collection-changed manager; the handler
        /// subscribes to each added child's property changes, which is what keeps the derived
        /// selection current. Editing the group is enabled only while not read-only.
        /// </summary>
        public PTSelectablePhraseGroupProxy(PhraseItemType aPhraseItemType, bool? canModifyItems = null)
            : base(aPhraseItemType, canModifyItems)
        {
            ToggleExpandedState = new RelayCommand<PhraseHierarchyExpandedFlags>(ToggleExpandedStateAction);
            ExpandBranchCommand = new RelayCommand<PhraseHierarchyExpandedFlags>(ExpandBranchAction);
            CollapseBranchCommand = new RelayCommand<PhraseHierarchyExpandedFlags>(CollapseBranchAction);
            AddPhraseCommand = new RelayCommand(AddPhraseAction);
            AddPhraseGroupCommand = new RelayCommand(AddPhraseGroupAction);
            EditPhraseGroupCommand = new RelayCommand(EditPhraseGroupAction, CanEditPhraseGroup);
            ApplyClipboardDataCommand = new RelayCommand(ApplyClipboardDataAction);

            CollectionChangedEventManager.AddHandler(Items, OnItemsCollectionChanged);
        }

        /// <summary>
        /// Throws for null and with an invalid cast for a non-group view model. The wrapped group
        /// is stored before the base and item initialization because InitializeItems reads its
        /// Items; the selected-phrase ids go only to the children.
        /// </summary>
        public override void Initialize(in PTPhraseViewModelBase aPhraseGroup, in ReadOnlyCollection<Guid> someSelectedPhrases = null)
        {
            if (aPhraseGroup == null)
                throw AssertHelpers.CreateException<ArgumentNullException>(this, LocStrings.Exception_NullReference);

            _phraseGroup = (PTPhraseGroupViewModelBase)aPhraseGroup;

            base.Initialize(in aPhraseGroup);

            InitializeItems(in someSelectedPhrases);
        }

        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        /// <summary>
        /// Recurses so every descendant also recomputes its level.
        /// </summary>
        public override void InvalidateHierarchyLevel()
        {
            base.InvalidateHierarchyLevel();

            foreach (PTSelectablePhraseProxy phrase in Items)
                phrase.InvalidateHierarchyLevel();
        }

        public virtual bool IsExpanded(PhraseHierarchyExpandedFlags aFlag) => ExpandedFlags.IsSet(aFlag);

        /// <summary>
        /// Returns early when the flag already has the requested state, so no change notification
        /// is raised.
        /// </summary>
        public void SetExpanded(PhraseHierarchyExpandedFlags aFlag, bool aState)
        {
            if (IsExpanded(aFlag) == aState)
                return;

            ExpandedFlags.Set(aFlag, aState);
            NotifyPropertyChanged(nameof(ExpandedFlags));
        }

        /// <summary>
        /// Uses the interface's recursive helper starting from this node, with the same arguments
        /// as ExpandBranchAction.
        /// </summary>
        public void ExpandAll(PhraseHierarchyExpandedFlags aFlag)
            => IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(this, true, aFlag, true, false);

        public void CollapseAll(PhraseHierarchyExpandedFlags aFlag)
            => IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(this, false, aFlag, true, false);

        /// <summary>
        /// Deleted children are skipped; groups recurse and leaves are set directly. A group with
        /// live children never gets its own value here, because it follows from its children's
        /// change notifications; only when no live child exists is the value set directly.
        /// </summary>
        public void SetIsSelectedRecursive(bool? anIsSelectedState)
        {
            foreach (PTSelectablePhraseProxy phrase in Items)
            {
                if (phrase.IsDeleted)
                    continue;

                if (phrase is PTSelectablePhraseGroupProxy phraseGroup)
                    phraseGroup.SetIsSelectedRecursive(anIsSelectedState);
                else
                    phrase.IsSelected = anIsSelectedState;
            }

            // If there are no non-deleted items, we need to set the value here
            if (!HasNonDeletedItems)
                IsSelected = anIsSelectedState;
        }

        public override void MarkAsDeleted()
        {
            base.MarkAsDeleted();
            
            foreach (PTSelectablePhraseProxy phrase in Items)
                phrase.MarkAsDeleted();
        }

        /// <summary>
        /// A null argument is ignored and a non-string one throws. The string is parsed as a list
        /// of clipboard models, and all of them are turned into phrase view models of this proxy's
        /// type before anything in the tree changes.
        /// </summary>
        public override void ApplyClipboardData(object someData)
        {
            if (someData == null)
                return;
            
            if (someData is string stringData)
            {
                IRoot root = GetRoot();

                List<PTPhraseClipboardModelBase> data = PTJsonConvert.DeserializeObject<List<PTPhraseClipboardModelBase>>(stringData);
                List<PTPhraseViewModelBase> newPhraseItems = new List<PTPhraseViewModelBase>();

                foreach (PTPhraseClipboardModelBase clipboardModel in data)
                    newPhraseItems.Add(root.PTPhraseBuilder.CreatePhraseVM(clipboardModel, PhraseItemType));

                PTSelectablePhraseGroupProxy parentPhraseGroup = this;

                // Climbs the Parent chain to the topmost group proxy, stopping at the first
                // ancestor that is not one.
                for (ViewModelBase parent = parentPhraseGroup.Parent; parent is PTSelectablePhraseGroupProxy phrase; parent = parentPhraseGroup.Parent)
                    parentPhraseGroup = phrase;

                // Compares the top title with the resource key name, not its localized text; on a
                // match, app settings saving is deferred around the whole paste.
                if (parentPhraseGroup.Title == nameof(LocStrings.SearchPhrases_Custom_Title))
                {
                    using (root.ApplicationViewModel.AppSettings.DeferSave())
                    {
                        applyData();
                    }
                }
                else
                    applyData();

                // Each phrase goes into the wrapped group, then a proxy is built, added to Items
                // and initialized, and the flat hierarchy refreshes once when the block ends. Item
                // types other than Shall and Should throw inside the loop.
                void applyData()
                {
                    using (this.FindAncestor<IPTFlatHierarchyOwner<PTSelectablePhraseProxy>>(false).DeferFlatHierarchyRefresh(this))
                    {
                        foreach (PTPhraseViewModelBase phrase in newPhraseItems)
                        {
                            _phraseGroup.AddChildNode(phrase);
                            PTSelectablePhraseProxy selectablePhrase = root.PTPhraseBuilder.CreateSelectablePhraseProxy(phrase);

                            Items.Add(selectablePhrase);
                            selectablePhrase.Initialize(in phrase);

                            PhraseHierarchyExpandedFlags flag;

                            switch (PhraseItemType)
                            {
                                case PhraseItemType.Shall:
                                    flag = PhraseHierarchyExpandedFlags.Shall;
                                break;
                                case PhraseItemType.Should:
                                    flag = PhraseHierarchyExpandedFlags.Should;
                                break;
                                default:
                                    throw AssertHelpers.CreateException<ArgumentException>(root, LocStrings.Exception_UnhandledCase, PhraseItemType);
                            }

                            // Expands this group and every node of the pasted subtree under the
                            // flag for this type; pasting into a Should group, for example, sets
                            // the Should flag on every node of the pasted subtree.
                            SetExpanded(flag, true);
                            IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(selectablePhrase, true, flag, true, false);
                        }
                    }

                    // Recomputes the group's selection once after all children are added.
                    InvalidateSelectedState();
                }
            }
            else
                AssertHelpers.Throw<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }

        /// <summary>
        /// Builds a snapshot of this group's title and the clipboard data of each non-deleted
        /// child; every child's data must be a PTPhraseClipboardModelBase or the cast throws.
        /// </summary>
        public override object GetClipboardData()
        {
            List<PTPhraseClipboardModelBase> models = new List<PTPhraseClipboardModelBase>();

            foreach (PTSelectablePhraseProxy phrase in Items)
            {
                if (phrase.IsDeleted)
                    continue;

                models.Add((PTPhraseClipboardModelBase)phrase.GetClipboardData());
            }

            return new PTPhraseGroupClipboardModel(Title, models);
        }

        /// <summary>
        /// The toggled value is pushed to the children, and the group's own value then follows from
        /// them.
        /// </summary>
        protected override void ToggleIsSelectedAction()
        {
            bool? newValue = GetToggledSelectedState();
            SetIsSelectedRecursive(newValue);
        }

        /// <summary>
        /// Nothing changes until the user confirms; the dialog is removed on either answer.
        /// </summary>
        protected override void DeleteSelfAction()
        {
            WindowViewModel window = GetWindowViewModel();
            window.Dialogs.Add(new ConfirmDialogViewModel(LocStrings.Confirm_CommonHeader_Delete, LocStrings.Confirm_DeleteGroup_One,
            (aConfirmDialogViewModel, aResult) =>
            {
                if (aResult)
                {
                    IPTFlatHierarchyOwner<PTSelectablePhraseProxy> owner = this.FindAncestor<IPTFlatHierarchyOwner<PTSelectablePhraseProxy>>(false);

                    // Marking the subtree deleted inside a deferred refresh of the owner's
                    // filtered view lets the view refresh once rather than per node.
                    using (owner.GetFilteredView(this).DeferRefresh())
                    {
                        MarkAsDeleted();
                    }

                    owner.NotifyFlatHierarchyPropertyChanged(this);
                }

                window.Dialogs.Remove(aConfirmDialogViewModel);
            }, LocStrings.CommonButton_Delete, LocStrings.CommonButton_Cancel));
        }

        /// <summary>
        /// Runs the shared children handler first. Only Add and Remove change property
        /// subscriptions; other actions such as Reset or Replace leave them as they are. The empty
        /// property name subscribes to all property changes.
        /// </summary>
        private void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
        {
            ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);

            if (anEvent.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in anEvent.NewItems)
                {
                    if (obj is PTSelectablePhraseProxy phrase)
                        PropertyChangedEventManager.AddHandler(phrase, OnItemPropertyChanged, string.Empty);
                }
            }
            else if (anEvent.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (object obj in anEvent.OldItems)
                {
                    if (obj is PTSelectablePhraseProxy phrase)
                        PropertyChangedEventManager.RemoveHandler(phrase, OnItemPropertyChanged, string.Empty);
                }
            }
        }

        private void OnItemPropertyChanged(object aSender, PropertyChangedEventArgs anArg)
        {
            // Reacts only to the two properties the derived selection depends on.
            if (anArg.PropertyName == nameof(IsSelected) ||
                anArg.PropertyName == nameof(IsDeleted))
                InvalidateSelectedState();
        }

        private void InvalidateSelectedState()
        {
            // Lazy evaluate since the selected state is computed from items
            _isSelectedDirty = true;
            // The notification reaches the parent group's item handler, so invalidation bubbles to
            // the root while each value is computed only when read.
            NotifyPropertyChanged(nameof(IsSelected));
        }

        private void InitializeItems(in ReadOnlyCollection<Guid> someSelectedPhrases)
        {
            PTPhraseBuilder phraseBuilder = GetRoot().PTPhraseBuilder;

            foreach (PTPhraseViewModelBase phrase in _phraseGroup.Items)
            {
                // Children whose ItemType differs from this proxy's type yield no proxy and are
                // skipped.
                PTSelectablePhraseProxy proxy = phraseBuilder.CreateSelectablePhraseProxyIf(phrase, aData => aData.ItemType == PhraseItemType);

                if (proxy != null)
                {
                    // The proxy is added to Items before Initialize, the same order used by the
                    // add and paste paths.
                    Items.Add(proxy);
                    proxy.Initialize(in phrase, in someSelectedPhrases);
                }
            }
        }

        private void ToggleExpandedStateAction(PhraseHierarchyExpandedFlags aFlag)
        {
            // Flips one flag and always notifies, unlike SetExpanded.
            ExpandedFlags.Toggle(aFlag);
            NotifyPropertyChanged(nameof(ExpandedFlags));
        }

        private void ExpandBranchAction(PhraseHierarchyExpandedFlags aFlag)
            => IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(this, true, aFlag, true, false);
        
        private void CollapseBranchAction(PhraseHierarchyExpandedFlags aFlag)
            => IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(this, false, aFlag, true, false);
        
        /// <summary>
        /// Get the combined is selected state. Will return false if there are no non-deleted items.
        /// </summary>
        private bool? GetIsSelectedState()
        {
            // With Items [true, true, deleted, true] the loop counts 3 live and 3 selected and
            // returns true. [true, false] returns null at the second item since one was already
            // selected; [false, true] returns null because 1 selected differs from 2 live; any
            // null child returns null at once; [false, false] returns false.
            if (!HasNonDeletedItems)
                return false;

            int selectedItemsCount = 0;
            int nonDeletedItemsCount = 0;

            foreach (PTSelectablePhraseProxy item in Items)
            {
                if (item.IsDeleted)
                    continue;

                nonDeletedItemsCount++;

                if (item.IsSelected == null)
                    return null; // Result is mixed
                else if (item.IsSelected == true)
                {
                    selectedItemsCount++;

                    if (nonDeletedItemsCount != selectedItemsCount)
                        return null;
                }
                else if (selectedItemsCount > 0)
                    return null;
            }

            if (selectedItemsCount == nonDeletedItemsCount)
                return true;

            return false;
        }

        private void AddPhraseAction()
        {
            // Opens a one-field form with an empty starting value and AddPhrase as the callback
            // for the entered text.
            FormBuilder.CreateEditStringFieldForm(GetWindowViewModel(), LocStrings.PhraseDialogBox_Header_Add, LocStrings.PhraseDialogBox_Label_Phrase, null, AddPhrase, AddPhraseAction);
        }

        private void AddPhrase(string aPhrase)
        {
            PTPhraseViewModelBase phrase;

            // Any type other than Shall is treated as Should here, unlike the paste path, which
            // throws.
            if (PhraseItemType == PhraseItemType.Shall)
            {
                phrase = new PTShallPhraseViewModel(GetRoot().PTPhraseBuilder.CreateShallPhrase(aPhrase));
                SetExpanded(PhraseHierarchyExpandedFlags.Shall, true);
            }
            else
            {
                phrase = new PTShouldPhraseViewModel(GetRoot().PTPhraseBuilder.CreateShouldPhrase(aPhrase));
                SetExpanded(PhraseHierarchyExpandedFlags.Should, true);
            }

            _phraseGroup.AddChildNode(phrase);

            // The new leaf proxy starts selected and is created directly rather than through the
            // phrase builder.
            PTSelectablePhraseProxy selectablePhrase = new PTSelectablePhraseProxy(PhraseItemType) { IsSelected = true };
            using (this.FindAncestor<IPTFlatHierarchyOwner<PTSelectablePhraseProxy>>(false).DeferFlatHierarchyRefresh(this))
            {
                Items.Add(selectablePhrase);
                selectablePhrase.Initialize(in phrase);
            }

            // Recomputes the group's selection once the selected leaf is in place.
            InvalidateSelectedState();
        }

        private void AddPhraseGroupAction()
        {
            FormBuilder.CreateEditStringFieldForm(GetWindowViewModel(), LocStrings.PhraseGroupDialogBox_Header_Add, LocStrings.CommonLabel_Name, null, AddPhraseGroup, AddPhraseGroupAction);
        }

        /// <summary>
        /// Mirrors AddPhrase for a new group; its proxy also starts selected and is added inside a
        /// deferred refresh.
        /// </summary>
        private void AddPhraseGroup(string aName)
        {
            PTPhraseViewModelBase phrase;

            if (PhraseItemType == PhraseItemType.Shall)
            {
                phrase = new PTShallPhraseGroupViewModel(GetRoot().PTPhraseBuilder.CreateShallPhraseGroup(aName));
                SetExpanded(PhraseHierarchyExpandedFlags.Shall, true);
            }
            else
            {
                phrase = new PTShouldPhraseGroupViewModel(GetRoot().PTPhraseBuilder.CreateShouldPhraseGroup(aName));
                SetExpanded(PhraseHierarchyExpandedFlags.Should, true);
            }

            _phraseGroup.AddChildNode(phrase);

            PTSelectablePhraseGroupProxy selectablePhraseGroup = new PTSelectablePhraseGroupProxy(PhraseItemType) { IsSelected = true };
            using (this.FindAncestor<IPTFlatHierarchyOwner<PTSelectablePhraseProxy>>(false).DeferFlatHierarchyRefresh(this))
            {
                Items.Add(selectablePhraseGroup);
                selectablePhraseGroup.Initialize(in phrase);
            }

            InvalidateSelectedState();
        }

        private void EditPhraseGroupAction()
        {
            // Prefills the current title and writes to the wrapped group only when the text
            // changed, then notifies Title on this proxy.
            FormBuilder.CreateEditStringFieldForm(GetWindowViewModel(), LocStrings.PhraseGroupDialogBox_Header_Edit, LocStrings.CommonLabel_Name, Title, aString =>
            {
                if (aString != Title)
                {
                    _phraseGroup.Title = aString;
                    NotifyPropertyChanged(nameof(Title));
                }
            }, null);
        }

        private void ApplyClipboardDataAction()
        {
            try
            {
                // Reads Unicode text; any exception from reading, parsing or applying it shows an
                // alert instead of propagating.
                object clipboardData = Clipboard.GetData(DataFormats.UnicodeText);
                ApplyClipboardData(clipboardData);
            }
            catch (Exception)
            {
                GetRoot().DialogHelper.ShowAlert(GetWindowViewModel(), LocStrings.Error_PasteClipboardData_Title,
                    LocStrings.Error_PasteClipboardData_Message);
            }
        }

        /// <summary>
        /// Feeds EditPhraseGroupCommand's enabled state.
        /// </summary>
        private bool CanEditPhraseGroup() => !IsReadonly;
    }
}
