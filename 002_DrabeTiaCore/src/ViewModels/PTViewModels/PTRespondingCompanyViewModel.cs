/*
 * Presents one responding company of a procurement project, with its identity fields, business
 * IDs, supplier contacts, score and imported tender files, all read from a PTCompanyInfoModel.
 * Assigning CompanyInfo rebuilds the contact, score and tender child view models from that model
 * and makes this instance the parent of the contacts and the score. String setters sanitize their
 * input and, like the flag setters, write to the model only when the value changes, then notify
 * and call InvalidateSaveState. Commands pass deletion, editing and tender import on to the
 * ancestor project view model, the form builder and the parent project's import command.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Dialogs;

namespace DrabeTia.Core.ViewModels.PTViewModels;

public class PTRespondingCompanyViewModel : ViewModelBase
{
    #region Constructor
    public PTRespondingCompanyViewModel(in PTProcurementProject aProject, in PTCompanyInfoModel aCompanyInfo)
    {
        // Subscribed before CompanyInfo is assigned, so the tender view models added by that
        // assignment already pass through the children-changed handler.
        ImportedTenders.CollectionChanged += (aSender, anEvent) => ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);

        Project = aProject;
        CompanyInfo = aCompanyInfo;

        DeleteSelfCommand = new RelayCommand(DeleteSelfAction);
        ImportRfqResponseCommand = new RelayCommand(ImportRfqResponseAction);
        EditCommand = new RelayCommand(EditAction);
    }
    #endregion // Constructor

    #region Properties
    public PTProcurementProject Project { get; }
    public PTCompanyInfoModel CompanyInfo
    {
        get => _companyInfo;
        set
        {
            if (SetProperty(ref _companyInfo, value))
            {
                // Each contact is the first entry with the matching SupplierPosition, or null when
                // there is none; the BidManager and ContractSignee setters re-parent the old and
                // new view models.
                BidManager = new PTSupplierContactViewModel(FindSupplierContact(SupplierPosition.SupplierContact));
                ContractSignee = new PTSupplierContactViewModel(FindSupplierContact(SupplierPosition.AuthorizedSupplier));
                RefreshImportedTender();

                Scores = new PTCompanyScoreViewModel(CompanyInfo.Scores);
            }
        }
    }
    public PTObservableCollection<PTTenderImportFileAttachmentViewModel> ImportedTenders { get; } = new();
    public int PTUniqueID => CompanyInfo?.PTUniqueID ?? -1;
    public DateTime? CreatedOn => CompanyInfo?.CreatedOn;
    public string AdditionalInfo
    {
        get => CompanyInfo?.AdditionalInfo;
        set
        {
            InputHelpers.SanitizeString(ref value);
            // When CompanyInfo is null, the left side is null and the comparison with true fails,
            // so nothing is written; otherwise the model is updated only if IsTantamount finds the
            // sanitized value different.
            if (!CompanyInfo?.AdditionalInfo.IsTantamount(value) == true)
            {
                CompanyInfo.AdditionalInfo = value;
                NotifyPropertyChanged(nameof(AdditionalInfo));
                InvalidateSaveState();
            }
        }
    }
    public string CompanyName
    {
        get => CompanyInfo?.CompanyName;
        set
        {
            InputHelpers.SanitizeString(ref value);
            if (!CompanyInfo?.CompanyName.IsTantamount(value) == true)
            {
                CompanyInfo.CompanyName = value;
                NotifyPropertyChanged(nameof(CompanyName));
                // Title is read from the model, and both name setters raise it as well so that
                // bindings to it re-read the model.
                NotifyPropertyChanged(nameof(Title));
                InvalidateSaveState();
            }
        }
    }
    public string CompanyNickname
    {
        get => CompanyInfo?.CompanyNickname;
        set
        {
            InputHelpers.SanitizeString(ref value);
            if (!CompanyInfo?.CompanyNickname.IsTantamount(value) == true)
            {
                CompanyInfo.CompanyNickname = value;
                NotifyPropertyChanged(nameof(CompanyNickname));
                NotifyPropertyChanged(nameof(Title));
                InvalidateSaveState();
            }
        }
    }
    public string Title => CompanyInfo?.Title;
    public string CompanyRegNumber
    {
        get => GetBusinessId(EOrgNumType.CompanyRegNumber);
        // The sanitized value goes to SetBusinessId, and CallerMemberName supplies
        // CompanyRegNumber as the property name to notify.
        set => SetBusinessId(EOrgNumType.CompanyRegNumber, InputHelpers.SanitizeString(value));
    }
    public string DUNSNumber
    {
        get => GetBusinessId(EOrgNumType.DUNS);
        set => SetBusinessId(EOrgNumType.DUNS, InputHelpers.SanitizeString(value));
    }
    public string VATNumber
    {
        get => GetBusinessId(EOrgNumType.VATIN);
        set => SetBusinessId(EOrgNumType.VATIN, InputHelpers.SanitizeString(value));
    }
    public PTSupplierContactViewModel BidManager
    {
        get => _bidManager;
        set => SetProperty(ref _bidManager, value, OnSupplierContactReplaced);
    }
    public PTSupplierContactViewModel ContractSignee
    {
        get => _contractSignee;
        set => SetProperty(ref _contractSignee, value, OnSupplierContactReplaced);
    }
    public PTCompanyScoreViewModel Scores
    {
        get => _score;
        // The callback runs on replacement. The old score view model loses its parent and its
        // handler, and the new one is parented here and gets a handler filtered to
        // AreAllMandatoryDemandsMet; the weak event manager keeps the score view model from
        // holding this instance alive.
        set => SetProperty(ref _score, value,
            delegate (PTCompanyScoreViewModel anOldValue, PTCompanyScoreViewModel aNewValue)
            {
                if (anOldValue != null)
                {
                    anOldValue.Parent = null;
                    PropertyChangedEventManager.RemoveHandler(anOldValue, OnScorePropertyChanged,
                        nameof(PTCompanyScoreViewModel.AreAllMandatoryDemandsMet));
                }
                if (aNewValue != null)
                {
                    aNewValue.Parent = this;
                    PropertyChangedEventManager.AddHandler(aNewValue, OnScorePropertyChanged,
                        nameof(PTCompanyScoreViewModel.AreAllMandatoryDemandsMet));
                }
            });
    }
    public ICommand ImportRfqResponseCommand { get; }
    public ICommand DeleteSelfCommand { get; }
    public ICommand EditCommand { get; }
    public int LatestVersionNumber
    {
        get
        {
            if (CompanyInfo == null || CompanyInfo.ImportedTenders.IsEmpty())
                return -1;

            // Zero-based index of the newest import: three imported tenders give 2, and none gives
            // -1.
            return CompanyInfo.ImportedTenders.Count - 1;
        }
    }
    public string LatestTenderFilename
    {
        get
        {
            if (CompanyInfo == null || CompanyInfo.ImportedTenders.IsEmpty())
                return null;

            return CompanyInfo.ImportedTenders.Last().Title;
        }
    }
    public bool IsApplicable
    {
        // IsApplicable, ShouldShowInResults, TotalScore and AreAllMandatoryDemandsMet dereference
        // CompanyInfo without a null check, so they require it to be set.
        get => CompanyInfo.IsApplicable;
        set
        {
            if (CompanyInfo.IsApplicable != value)
            {
                CompanyInfo.IsApplicable = value;
                NotifyPropertyChanged(nameof(IsApplicable));
                InvalidateSaveState();
            }
        }
    }
    public bool ShouldShowInResults
    {
        get => CompanyInfo.ShouldShowInResults;
        set
        {
            if (CompanyInfo.ShouldShowInResults != value)
            {
                CompanyInfo.ShouldShowInResults = value;
                NotifyPropertyChanged(nameof(ShouldShowInResults));
                InvalidateSaveState();
            }
        }
    }
    public double TotalScore => CompanyInfo.Scores.TotalScore;
    public bool? AreAllMandatoryDemandsMet => CompanyInfo.Scores.AreAllMandatoryDemandsMet;
    #endregion // Properties

    #region Private Methods

    /// <summary>
    /// Returns the CompanyID of the first entry of that type, or null when CompanyInfo is null or
    /// no entry has that type.
    /// </summary>
    private string GetBusinessId(EOrgNumType aType) => CompanyInfo?.BusinessIDs.FirstOrDefault(model => model.Type == aType)?.CompanyID;

    private void SetBusinessId(EOrgNumType aType, string aValue, [CallerMemberName] string propertyName = null)
    {
        // Updates the first entry of that type or appends a new one; the notification and
        // InvalidateSaveState follow whether or not the value changed.
        var model = CompanyInfo?.BusinessIDs.FirstOrDefault(model => model.Type == aType);
        if (model != null)
        {
            model.CompanyID = aValue;
        }
        else
        {
            CompanyInfo?.BusinessIDs.Add(new PTOrgNumModel() { CompanyID = aValue, Type = aType });
        }

        NotifyPropertyChanged(propertyName);
        InvalidateSaveState();
    }

    private PTSupplierContactModel FindSupplierContact(SupplierPosition aSupplierPosition) =>
        CompanyInfo?.SupplierContact.FirstOrDefault(model => model.SupplierPosition == aSupplierPosition);

    private void RefreshImportedTender()
    {
        ImportedTenders.Clear();

        if (CompanyInfo is { ImportedTenders: { } } && !CompanyInfo.ImportedTenders.IsEmpty())
        {
            var importTendersCount = CompanyInfo.ImportedTenders.Count;
            // Each tender view model keeps its model index i, which matches LatestVersionNumber;
            // AddFront is called from the oldest tender to the newest.
            for (var i = 0; i < importTendersCount; ++i)
            {
                var tenderModel = CompanyInfo.ImportedTenders[i];
                ImportedTenders.AddFront(new PTTenderImportFileAttachmentViewModel(i, tenderModel));
            }
        }
    }

    private void DeleteSelfAction()
    {
        var window = GetWindowViewModel();
        window.Dialogs.Add(new ConfirmDialogViewModel(LocStrings.Confirm_DeleteRespondingCompany_Title, LocStrings.Confirm_DeleteRespondingCompany_Message, delegate (ConfirmDialogViewModel aModel, bool aResult)
        {
            window.Dialogs.Remove(aModel);

            // The dialog is removed for either answer; only a confirmed delete asks the nearest
            // PTProcurementProjectViewModel to delete this company by PTUniqueID.
            if (aResult)
                FindAncestor<PTProcurementProjectViewModel>().DeleteRespondingCompanyAndAllResponses(PTUniqueID);

        }, LocStrings.CommonButton_Delete, LocStrings.CommonButton_Cancel));
    }

    private void EditAction()
    {
        // The cast requires the window view model to be a PTMainWindowViewModel.
        var mainWindow = (PTMainWindowViewModel)GetWindowViewModel();

        var project = mainWindow.CurrentProject;
        FormBuilder.CreateEditRespondingCompanyInfoForm(mainWindow, ref project, this);
    }

    /// <summary>
    /// With no Parent, nothing happens; a Parent that is not a PTProcurementProjectViewModel makes
    /// the cast throw.
    /// </summary>
    private void ImportRfqResponseAction() => ((PTProcurementProjectViewModel)Parent)?.ImportRfqResponseCommand.Execute(this);

    private void OnSupplierContactReplaced(PTSupplierContactViewModel anOldValue, PTSupplierContactViewModel aNewValue)
    {
        if (anOldValue != null)
            anOldValue.Parent = null;

        if (aNewValue != null)
            aNewValue.Parent = this;
    }

    /// <summary>
    /// Because of the handler filter, this runs only for AreAllMandatoryDemandsMet; it re-raises
    /// that name here because this view model reads the value from the model.
    /// </summary>
    private void OnScorePropertyChanged(object sender, PropertyChangedEventArgs e) =>
        NotifyPropertyChanged(nameof(AreAllMandatoryDemandsMet));
    #endregion // Private Methods

    #region Fields
    private PTCompanyInfoModel _companyInfo;
    private PTSupplierContactViewModel _bidManager;
    private PTSupplierContactViewModel _contractSignee;
    private PTCompanyScoreViewModel _score;
    #endregion // Fields
}
