using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;
using DrabeTia.Core.Data;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;

namespace DrabeTia.Core.ViewModels.PTViewModels;

/// <summary>
/// ViewModel for a DrabeTia chapter, linked to an underlying <see cref="Models.PTChapterModel"/>
/// </summary>
public class PTChapterViewModel : PTExpandableContainerViewModel
{
    /// <summary>
    /// Inner data containing relevant information for the chapter
    /// </summary>
    private PTChapterModel _chapter;

    /// <summary>
    /// Indicator whether this chapter has been evaluated be visited
    /// </summary>
    public DataChangedNotifier DCN_IsEvaluationDone => DataChangedNotifier.NoValue;

    #region Foward calls from Chapter to ViewModel

    /// <summary>
    /// Inner data containing relevant information for the chapter
    /// </summary>
    public PTChapterModel Chapter
    {
        get => _chapter;
        set
        {
            // Items is rebuilt even when the same model is assigned again, so all child view
            // models are recreated each time.
            SetProperty(ref _chapter, value);

            // Unbind handlers has to be done manually - NO preview events should fire
            foreach (PTViewModelBase child in Items)
                child.PropertyChanged -= OnItemPropertyChanged;
            // Handlers are removed by hand first, because Clear raises Reset, which
            // OnItemsCollectionChanged does not handle.
            Items.Clear();

            if (_chapter != null)
            {
                // Populate Items Children
                foreach (IPTModelBase childModel in _chapter.ListData)
                {
                    // Children other than chapters and demands are skipped; child chapters recurse
                    // through this constructor.
                    if (childModel is PTChapterModel chapter)
                        Items.Add(new PTChapterViewModel(chapter));
                    if (childModel is PTDemandModel demand)
                        Items.Add(new PTDemandViewModel(demand));
                }
            }
        }
    }

    /// <summary>
    /// Title of the chapter
    /// </summary>
    public string Title
    {
        // Throws if the chapter model is null; Title and IsApplicable expect a model to be set.
        get => _chapter.Title;
        set
        {
            InputHelpers.SanitizeString(ref value);
            
            if (_chapter.Title.IsTantamount(value) == false)
            {
                _chapter.Title = value;
                InvokePropertyChanged(nameof(this.Title));
            }
        }
    }

    /// <summary>
    /// Is this chapter applicable for the overall evaluation, or is it just an information 'chapter'?
    /// </summary>
    public bool IsApplicable
    {
        get => Chapter.IsApplicable;
        set
        {
            if (Chapter.IsApplicable != value)
            {
                Chapter.IsApplicable = value;
                InvokePropertyChanged(nameof(this.IsApplicable));
            }
        }
    }
    #endregion

    #region IExpandableViewModel

    /// <summary>
    /// Local command to request the DataObject's data to be exported to external file
    /// </summary>
    public ICommand ExportCommand { get; }
    
    /// <summary>
    /// Local command to request the DataObject's data to be imported from an external file
    /// </summary>
    public ICommand ImportNewVersionCommand { get; }
    
    /// <summary>
    /// Command to toggle whether a responding company has been visited/considered in this chapter (e.g. on-site audit conducted)
    /// </summary>
    public ICommand ToggleIsEvaluationDoneCommand { get; }

    /// <summary>
    /// Create the <see cref="ViewModel"/> for an <see cref="PTChapterModel"/>
    /// </summary>
    /// <param name="aChapter">Contained data model</param>
    public PTChapterViewModel(PTChapterModel aChapter)
    {
        // Chapter is assigned before the CollectionChanged subscription below, so filling the
        // children does not trigger counter invalidation on every add.
        Chapter = aChapter;
        
        ExportCommand                         = new RelayCommand(ExportAction);
        ImportNewVersionCommand               = new RelayCommand(ImportNewVersionAction);

        // The flag is also forced true in IsExpanded, so demands are always expanded in the result
        // summary.
        SetExpanded(ProjectHierarchyExpandedFlags.ResultSummary_Demands, true);

        // Ensure correct demand counts when adding/removing demands to a chapter
        Items.CollectionChanged += (aSender, anEvent) =>
        {
            ViewModelHelpers.InvalidateHierarchicalCountersOnDocument(this);
        };
        
        ToggleIsEvaluationDoneCommand = new RelayCommand<PTRespondingCompanyViewModel>(ToggleIsEvaluationDoneAction);
    }

    /// <summary>
    /// Removes all demand <see cref="Models.PTScoreModel"/> for a respondingcompany from the underlying <see cref="Models.PTChapterModel"/>
    /// and all subcontained <see cref="PTViewModelBase"/> children
    /// </summary>
    /// <param name="aRespondingCompanyID"></param>
    public void DeleteRespondingCompany(int aRespondingCompanyID)
    {
        // The removal goes down the whole tree, so scores in nested chapters are deleted as well.
        foreach (PTViewModelBase item in Items)
        {
            if (item is PTDemandViewModel demand)
                demand.DeleteRespondingCompany(aRespondingCompanyID);
            else if (item is PTChapterViewModel chapter)
                chapter.DeleteRespondingCompany(aRespondingCompanyID);
        }
    }
    #endregion

    public override IPTModelBase GetDataModel() => Chapter;

    public override IList<IPTModelBase> GetListData() => Chapter.ListData;

    /// <summary>
    /// Flags denoting the expansion state of contained <see cref="Models.PTChapterModel"/>, <see cref="Models.PTDemandModel"/>,
    /// <see cref="Models.PTScoreModel"/>, ...
    /// </summary>
    /// <param name="aFlag">Expansion state (e.g. expanded/not expanded ChaptersView column widths, expanded/not expanded chapters/"demands" view ...)</param>
    /// <returns></returns>
    public override bool IsExpanded(ProjectHierarchyExpandedFlags aFlag)
    {
        if (aFlag == ProjectHierarchyExpandedFlags.ResultSummary_Demands)
            return true;
        
        return base.IsExpanded(aFlag);
    }

    /// <summary>
    /// Handle collection 'Changed' events
    /// </summary>
    /// <param name="aSender">The 'Items' collection</param>
    /// <param name="anEvent">event args</param>
    protected override void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
    {
        base.OnItemsCollectionChanged(aSender, anEvent);

        switch (anEvent.Action)
        {
            case NotifyCollectionChangedAction.Add:
                // Each added child is watched so its evaluation-done change bubbles up to this
                // chapter.
                foreach (PTViewModelBase chapter in anEvent.NewItems)
                    chapter.PropertyChanged += OnItemPropertyChanged;
                break;
            case NotifyCollectionChangedAction.Remove:
                foreach (PTViewModelBase chapter in anEvent.OldItems)
                    chapter.PropertyChanged -= OnItemPropertyChanged;
                break;
        }
    }
        
    /// <summary>
    /// Handle property changed events
    /// </summary>
    /// <param name="aSender">Always the child view model</param>
    /// <param name="someEventArgs">Change event arguments</param>
    private void OnItemPropertyChanged(object aSender, PropertyChangedEventArgs someEventArgs)
    {
        // Only DCN_IsEvaluationDone is forwarded upward; other child property changes stop here.
        if (someEventArgs.PropertyName == nameof(this.DCN_IsEvaluationDone))
            InvokePropertyChanged(false, nameof(this.DCN_IsEvaluationDone));
    }

    /// <summary>
    /// Toggles whether a responding company has been visited/considered in this chapter (e.g. on-site audit conducted)
    /// </summary>
    /// <param name="aRespondingCompany">RespondingCompany</param>
    private void ToggleIsEvaluationDoneAction(PTRespondingCompanyViewModel aRespondingCompany)
    {
        if (aRespondingCompany == null)
            return;

        bool current = ViewModelHelpers.GetIsEvaluationDone(this, aRespondingCompany);
        
        // Toggle
        ViewModelHelpers.SetIsEvaluationDone(this, aRespondingCompany, !current);
    }

    /// <summary>
    /// Opens a save dialog, then exports current files (chapters/demands) per request
    /// </summary>
    private void ExportAction()
    {
        IRoot           root          = GetRoot();
        IPTDocumentViewModel callerDocument = this.FindAncestor<IPTDocumentViewModel>();
        
        // A chapter inside a demand document is exported as demands; in any other document it is
        // exported as chapters.
        DocumentsIOOptions option = callerDocument is PTDemandDocumentViewModel
            ? DocumentsIOOptions.Demands
            : DocumentsIOOptions.Chapters;
        ContainerIOParameters ioSettings          = new(root);
        ioSettings.InitExport(option,
            ".xlsx",
            "Excel Workbook|*.xlsx|All Files|*.*",
            LocStrings.Message_Export_Chapter_Message,
            LocStrings.Error_Export_Chapter_Message);
        
        ViewModelHelpers.ExportContainerAsync(
            GetWindowViewModel(),
            ioSettings,
            root.ApplicationViewModel.AppSettings.UserLocale,
            callerDocument,
            this);
    }

    /// <summary>
    /// Loads new content into the already existing chapter
    /// </summary>
    private void ImportNewVersionAction()
    {
        ContainerIOParameters ioSettings = new(GetRoot());
        ioSettings.InitImportNewVersion("Excel Workbook|*.xlsx", "Excel Workbook|*.xlsx");
        
        ViewModelHelpers.ImportContainerNewVersion(GetWindowViewModel(), ioSettings, this);
    }
}
