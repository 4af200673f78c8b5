/*
 * Wraps a phrase view model as a selectable, soft-deletable list item. Initialize must be called
 * with the phrase before most members are used, because title, readonly state, dates and deletion
 * state all read through Phrase. Property changes of the phrase are re-raised under the same name,
 * and a weak listener on this proxy's own Parent property drops the cached hierarchy depth
 * whenever the parent changes. Commands toggle selection, delete after confirmation through a
 * window dialog, and copy a selection to the clipboard as indented JSON. The demand and compliance
 * type key defaults lazily from application settings according to the phrase item type.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Helpers.Json;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.Clipboard;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.PTViewModels.Phrases;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.Proxies
{
  public class PTSelectablePhraseProxy : SoftDeleteViewModel, IListItem
  {
    #region Members

    private string _demandAndComplianceTypeKey;
    /// <summary>
    /// Optional override passed to the constructor; when null, CanModifyItems follows the phrase's
    /// readonly flag instead.
    /// </summary>
    private bool? _canModifyItems;
    private bool _hasKeyboardFocus;
    private bool _isListItemSelected;

    /// <summary>
    /// Deletion state is held by Phrase, so reading this goes to AssertHelpers.Throw with
    /// NotSupportedException instead of returning a model.
    /// </summary>
    protected override ISoftDelete SoftDeleteableModel => AssertHelpers.Throw<NotSupportedException, ISoftDelete>(this, LocStrings.Exception_NotSupported);

    public PhraseItemType PhraseItemType { get; protected set; }

    public PTPhraseViewModelBase Phrase { get; private set; }

    public ICommand ToggleIsSelectedCommand { get; }

    public ICommand DeleteSelfCommand { get; }

    public ICommand CopyToClipboardCommand { get; }

    public string Title => Phrase.Title;

    public bool CanModifyItems => _canModifyItems ?? !IsReadonly;

    public bool IsReadonly => Phrase.IsReadonly;

    public bool HasKeyboardFocus
    {
      get => _hasKeyboardFocus;
      set => SetProperty(ref _hasKeyboardFocus, value);
    }

    public bool IsListItemSelected
    {
      get => _isListItemSelected;
      set => SetProperty(ref _isListItemSelected, value);
    }

    public virtual bool? IsSelected
    {
      get => _isSelected;
      set => SetProperty(ref _isSelected, value);
    }

    public int HierarchyLevel
    {
      get
      {
        // -1 marks the cache as stale. InvalidateHierarchyLevel resets it, and the next read walks
        // the parent chain again.
        if (_hierarchyLevel == -1)
        {
          _hierarchyLevel = CalculateHierarchyLevel();
        }
        return _hierarchyLevel;
      }
    }

    public string DemandAndComplianceTypeKey
    {
      get
      {
        // A null key is filled from GetDefaultDemandAndComplianceTypeKey on read. For item types
        // other than Shall or Should that default is itself null, so the lookup runs again on each
        // read.
        if (_demandAndComplianceTypeKey == null)
        {
          _demandAndComplianceTypeKey = GetDefaultDemandAndComplianceTypeKey();
        }

        return _demandAndComplianceTypeKey;
      }

      set => SetProperty(ref _demandAndComplianceTypeKey, value);
    }

    public PTDemandAndComplianceType DemandAndComplianceType
    {
      get
      {
        // Keys are looked up in the project currently open in the main window, which requires the
        // window view model to be a PTMainWindowViewModel.
        var projectModel = ((PTMainWindowViewModel)GetWindowViewModel()).CurrentProject.Project;
        if (!projectModel.DemandAndComplianceTypes.TryGetValue(DemandAndComplianceTypeKey, out var value))
        {
          // There are cases (due to failure in legacy code) where this value has not been set, so if no value can be found,
          // set the value to the default.
          DemandAndComplianceTypeKey = null;
          // Assigning null above makes this read of DemandAndComplianceTypeKey compute the default
          // key, store it in the field and use it for the lookup.
          value = projectModel.DemandAndComplianceTypes[DemandAndComplianceTypeKey];
        }

        return value;
      }
    }

    public override DateTime CreatedOn => Phrase.CreatedOn;

    public override DateTime ModifiedOn => Phrase.ModifiedOn;

    public override bool IsDeleted => Phrase.IsDeleted;

    private bool? _isSelected = false;
    private int _hierarchyLevel = -1;

    #endregion Members

    #region Constructor

    public PTSelectablePhraseProxy(PhraseItemType aPhraseItemType, bool? canModifyItems = null)
    {
      PhraseItemType = aPhraseItemType;
      _canModifyItems = canModifyItems;
      ToggleIsSelectedCommand = new RelayCommand(ToggleIsSelectedAction);
      DeleteSelfCommand = new RelayCommand(DeleteSelfAction);
      CopyToClipboardCommand = new RelayCommand<object>(CopyToClipboardAction);

      // Listens weakly for changes to this proxy's own Parent property, so the cached
      // HierarchyLevel is invalidated when the item gets a new parent; Dispose removes the
      // handler.
      PropertyChangedEventManager.AddHandler(this, OnParentPropertyChanged, "Parent");
    }

    #endregion Constructor

    #region Methods

    /// <summary>
    /// Throws for a null phrase, then stores the phrase and forwards its property changes. When its
    /// Id is in someSelectedPhrases, the item is marked selected and, for Shall or Should items,
    /// the hierarchy above Parent is expanded with the matching flag. Other item types are only
    /// selected. The expansion uses Parent as it is at the time of the call.
    /// </summary>
    public virtual void Initialize(in PTPhraseViewModelBase aPhrase, in ReadOnlyCollection<Guid> someSelectedPhrases = null)
    {
      if (aPhrase == null)
      {
        throw AssertHelpers.CreateException<ArgumentNullException>(this, LocStrings.Exception_NullReference);
      }
      Phrase = aPhrase;
      Phrase.PropertyChanged += OnPropertyChanged;
      if (someSelectedPhrases is not null && someSelectedPhrases.Contains(aPhrase.Id))
      {
        IsSelected = true;
        switch (PhraseItemType)
        {
          case PhraseItemType.Shall:
            IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(Parent, true, PhraseHierarchyExpandedFlags.Shall, false, true);
            break;

          case PhraseItemType.Should:
            IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(Parent, true, PhraseHierarchyExpandedFlags.Should, false, true);
            break;
        }
      }
    }

    public override void MarkAsDeleted()
    {
      Phrase.MarkAsDeleted();
      // Clearing the selection keeps a deleted phrase out of the selected items; RestoreDeleted
      // does not select it again.
      IsSelected = false;
    }

    public override void RestoreDeleted()
    {
      Phrase.RestoreDeleted();
    }

    public override void MarkAsModified()
    {
      Phrase.MarkAsModified();
    }

    public override object GetClipboardData()
    {
      return new PTPhraseClipboardModel(Title);
    }

    protected override void Dispose(bool shouldDispose)
    {
      if (!IsDisposed)
      {
        if (shouldDispose)
        {
          PropertyChangedEventManager.RemoveHandler(this, OnParentPropertyChanged, "Parent");
        }
      }

      base.Dispose(shouldDispose);
    }

    protected bool? GetToggledSelectedState()
    {
      // Maps null and false to true, and true to false. For example, an item whose IsSelected is
      // null becomes true when toggled.
      return !IsSelected.HasValue || !IsSelected.Value;
    }
    
    protected virtual void ToggleIsSelectedAction()
    {
      IsSelected = GetToggledSelectedState();
    }

    protected virtual void DeleteSelfAction()
    {
      var window = GetWindowViewModel();
      window.Dialogs.Add(new ConfirmDialogViewModel(
        LocStrings.Confirm_CommonHeader_Delete,
        LocStrings.Confirm_DeletePhrase_One,
        (aConfirmDialogViewModel, aResult) =>
        {
          // The dialog is removed in both cases; only a confirmed result marks the phrase deleted.
          if (aResult)
          {
            MarkAsDeleted();
          }
          window.Dialogs.Remove(aConfirmDialogViewModel);
        },
        LocStrings.CommonButton_Delete,
        LocStrings.CommonButton_Cancel));
    }

    /// <summary>
    /// Copies the data of the selected phrases to the clipboard in text format
    /// </summary>
    protected virtual void CopyToClipboardAction(object anObject)
    {
      if (anObject is IList aSelection)
      {
        var selection = ViewModelHelpers.GetOptimizedSelection(aSelection);
        var data = new List<PTPhraseClipboardModelBase>();
        // Each selected item is cast to PTSelectablePhraseProxy, and each GetClipboardData result
        // to PTPhraseClipboardModelBase. The list is then serialized as indented JSON and placed
        // on the clipboard as Unicode text.
        foreach (PTSelectablePhraseProxy logicViewModel in selection)
        {
          var phraseData = (PTPhraseClipboardModelBase)logicViewModel.GetClipboardData();
          data.Add(phraseData);
        }
        var jsonData = PTJsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented);
        Clipboard.SetData(DataFormats.UnicodeText, jsonData);
      }
      else
      {
        // Any argument that is not an IList, including null, goes to AssertHelpers.Throw together
        // with its runtime type, or null.
        AssertHelpers.Throw<ArgumentException>(this, LocStrings.Exception_UnhandledCase, anObject?.GetType());
      }
    }

    private void OnPropertyChanged(object aSender, PropertyChangedEventArgs someArgs)
    {
      // Re-raises the phrase's change under the same property name, so bindings to members that
      // read through Phrase, such as Title, IsReadonly and the dates, are refreshed.
      NotifyPropertyChanged(someArgs.PropertyName);
    }

    /// <summary>
    /// Resets the value of <see cref="HierarchyLevel"/> so that it is recalculated on next request.
    /// </summary>
    public virtual void InvalidateHierarchyLevel()
    {
      _hierarchyLevel = -1;
      NotifyPropertyChanged(nameof(HierarchyLevel));
    }

    private int CalculateHierarchyLevel()
    {
      var level = 0;
      var parentPtr = Parent;
      // Counts consecutive proxy ancestors and stops at the first parent that is not a proxy. For
      // example, proxy A under proxy B under a non-proxy node gives A level 1 and B level 0.
      while (parentPtr is PTSelectablePhraseProxy parentProxy)
      {
        level++;
        parentPtr = parentProxy.Parent;
      }
      return level;
    }

    private string GetDefaultDemandAndComplianceTypeKey()
    {
      var root = GetRoot();
      // Shall and Should items resolve their configured default keys through the language manager;
      // any other item type yields null.
      return PhraseItemType switch
      {
        PhraseItemType.Shall => root.LanguageManager.Resolve(root.ApplicationViewModel.AppSettings.DefaultShallDemandKey),
        PhraseItemType.Should => root.LanguageManager.Resolve(root.ApplicationViewModel.AppSettings.DefaultShouldDemandKey),
        _ => null,
      };
    }

    private void OnParentPropertyChanged(object aSender, PropertyChangedEventArgs anArg)
    {
      InvalidateHierarchyLevel();
    }

    #endregion Methods
  }
}
