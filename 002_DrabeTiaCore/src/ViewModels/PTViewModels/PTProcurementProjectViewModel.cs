/*
 * Wraps a procurement project model for the UI. Assigning Project rebuilds the child document view
 * models, the search phrase group and the responding company list from the model, and most scalar
 * properties read and write straight through to the model and raise change notifications. Commands
 * export the project as an RFQ file, import a company's response, recompute weights, and expand or
 * collapse the hierarchy. An import is validated first; then errors are shown, warnings need
 * confirmation, or the tender is added, after which the company list is rebuilt from the model and
 * child response lists are refreshed recursively. The pending-change flag lives on the model:
 * InvalidateSaveState sets it only once construction has finished, and WasSaved or
 * OmitPendingChanges clears it.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.DocumentHandling;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.PTViewModels.Phrases;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    /// <summary>
    /// Root node of a project hierarchy. Items holds one view model per document or price list, and
    /// GetRoot hands Root on to descendants.
    /// </summary>
    public class PTProcurementProjectViewModel : PTContainerViewModel
    {
        /// <summary>
        /// The wrapped model. Most properties delegate to it, and the Create methods pass it by ref
        /// to the builder.
        /// </summary>
        private PTProcurementProject _project = null;
        /// <summary>
        /// Set as the constructor's last step, so any InvalidateSaveState call made while the
        /// constructor runs leaves HasPendingChanges untouched.
        /// </summary>
        private bool _isInitialized = false;
        /// <summary>
        /// Only changed through SelectedRespondingCompanyIndex, but it is re-announced each time
        /// the company list is rebuilt or shrinks.
        /// </summary>
        private int _selectedRespondingCompanyIndex = 0;
        private PTPhraseGroupViewModel _projectSearchPhrases = null;

        public ICommand CalculateWeightCommand { get; }
        public ICommand ExportRfqFileCommand { get; }
        public ICommand ImportRfqResponseCommand { get; }
        public ICommand CollapseAllCommand { get; }
        public ICommand ExpandAllCommand { get; }
        public IRoot Root { get; }

        public PTProcurementProject Project
        {
            get { return _project; }
            set
            {
                // The block runs only when SetProperty reports a change. It then rebuilds the
                // child tree from the model and discards the view models already in Items.
                if (SetProperty(ref _project, value))
                {
                    Items.Clear();
                    // The checks run in order, so a document matching several flags gets the first
                    // matching view model. A document matching none gets no view model but stays
                    // in the model.
                    foreach (var document in _project.DocumentsAndPriceLists)
                    {
                        if (document.IsDemandDocument)
                        {
                            Items.Add(new PTDemandDocumentViewModel(document));
                        }
                        else if (document.IsFunctionalDemandDocument)
                        {
                            Items.Add(new PTFunctionalDemandDocumentViewModel(document));
                        }
                        else if (document as PTPriceListModel != null)
                        {
                            Items.Add(new PTPriceListViewModel(document as PTPriceListModel));
                        }
                        else if (document.IsPolicyDocument)
                        {
                            Items.Add(new PTPolicyRegulatoryDocumentViewModel(document));
                        }
                    }

                    // Initialize Search Phrases
                    if (ProjectSearchPhrases != null)
                    {
                        // Detaches the previous group from this view model before the reference is
                        // dropped.
                        ProjectSearchPhrases.Parent = null;
                        ProjectSearchPhrases = null;
                    }

                    if (_project?.ProjectSearchPhrases != null)
                    {
                        ProjectSearchPhrases = new PTPhraseGroupViewModel(_project.ProjectSearchPhrases);
                    }
                    else
                    {
                        // A project without a search phrase group gets a fresh one from the phrase
                        // builder. It is stored on the model, so the model and the new view model
                        // share the same instance.
                        var newProjectSearchGroup = this.Root.PTPhraseBuilder.InitializeProjectSearchPhrases();
                        _project.ProjectSearchPhrases = newProjectSearchGroup;
                        ProjectSearchPhrases = new PTPhraseGroupViewModel(newProjectSearchGroup);
                    }

                    // Replaces the old company view models with new ones built from the model's
                    // list, moving the PropertyChanged handler from the old to the new.
                    FillRespondingCompanies(_project?.RespondingCompanies);
                }
            }
        }

        /// <summary>
        /// Read from the model on every access, with no caching.
        /// </summary>
        public Dictionary<string, PTDemandAndComplianceType> DemandAndComplianceTypes => this.Project.DemandAndComplianceTypes;

        public PTObservableCollection<PTRespondingCompanyViewModel> RespondingCompanies { get; } = new PTObservableCollection<PTRespondingCompanyViewModel>();

        /// <summary>
        /// The column titles preset for this project's functional demand template; null gives the
        /// template's standard columns.
        /// </summary>
        public List<LocString> PresetActorCompanies { get; set; }

        /// <summary>
        /// Both settings objects are created once in the constructor, with this view model as owner
        /// and as Parent.
        /// </summary>
        public PTTenderResultsViewModel TenderResultsSettings { get; }
        public PTTenderEvaluationViewModel TenderEvaluationSettings { get; }

        /// <summary>
        /// Like the other pass-through properties below: the getter gives null with no project, and
        /// the setter writes and notifies only when a project is present and the value differs.
        /// </summary>
        public string ApplicationVersion
        {
            get { return _project?.ApplicationVersion; }
            set
            {
                if (_project != null && _project.ApplicationVersion != value)
                {
                    _project.ApplicationVersion = value;
                    NotifyPropertyChanged(nameof(ApplicationVersion));
                }
            }
        }

        public string ProjectName
        {
            get { return _project?.ProjectName; }
            set
            {
                if (_project != null && _project.ProjectName != value)
                {
                    _project.ProjectName = value;
                    NotifyPropertyChanged(nameof(ProjectName));
                }
            }
        }

        public string FilePath
        {
            get { return _project?.FilePath; }
            set
            {
                if (_project != null && _project.FilePath != value)
                {
                    _project.FilePath = value;
                    NotifyPropertyChanged(nameof(FilePath));
                }
            }
        }

        public string ProjectCode
        {
            get { return _project?.ProjectCode; }
            set
            {
                if (_project != null && _project.ProjectCode != value)
                {
                    _project.ProjectCode = value;
                    NotifyPropertyChanged(nameof(ProjectCode));
                }
            }
        }

        /// <summary>
        /// First entry of the model's language list, or null when no project is set.
        /// </summary>
        public CultureInfo DefaultProjectLanguage => Project?.ProjectLanguages[0];

        public PTPurchaserContactModel PurchaserProfile
        {
            get { return _project?.PurchaserContact; }
            set
            {
                if (_project != null && _project.PurchaserContact != value)
                {
                    _project.PurchaserContact = value;
                    NotifyPropertyChanged(nameof(PurchaserProfile));
                }
            }
        }

        /// <summary>
        /// Read as one string of full names joined with ", ". Writing parses the text on commas and
        /// semicolons and gives the contacts to the builder, which receives the model by ref. For
        /// example, "Alpha One; Beta Two," yields two contacts.
        /// </summary>
        public string ProjectMembers
        {
            get { return StringifyContacts(_project?.ProjectMembers); }
            set
            {
                var members = ParseContactsString(value);
                // How these merge with existing members is up to the builder. The notification is
                // raised whatever it does.
                this.Root.PTBuilder.AddToProject_ProjectMembers(ref _project, members);
                NotifyPropertyChanged(nameof(ProjectMembers));
            }
        }

        /// <summary>
        /// The answer date is the closing date of the first referral round. With no project or no
        /// round it reads as null.
        /// </summary>
        public DateTime? AnswerDate
        {
            get
            {
                if (_project == null) { return null; }
                if (_project.ReferralRounds.Count == 0) { return null; }
                var date = _project.ReferralRounds[0].DateClosed;
                // A date with zero ticks, which is also what default(DateTime) holds, counts as
                // unset and reads as null.
                if (date.Ticks == 0) { return null; }
                return date;
            }
            set
            {
                if (_project == null) { return; }
                PTReferralRoundModel round;
                if (_project.ReferralRounds.Count > 0)
                {
                    round = _project.ReferralRounds[0];
                }
                else
                {
                    // With no round yet, one is created with the current time as its start and
                    // added to the model, even when the value being set is null.
                    round = new PTReferralRoundModel { DateInitiated = DateTime.Now };
                    _project.ReferralRounds.Add(round);
                }
                // A null value compares unequal to any stored DateTime, so clearing the date
                // always reaches the write below.
                if (round.DateClosed != value)
                {
                    // Null is stored as default(DateTime), zero ticks, which the getter turns back
                    // into null.
                    round.DateClosed = value.GetValueOrDefault();
                    NotifyPropertyChanged(nameof(AnswerDate));
                }
            }
        }

        /// <summary>
        /// The getter reads the model directly, so it requires a project to be set. The same holds
        /// for UseRaltevioInRFQ and AdditionalInfoField1.
        /// </summary>
        public bool IsPublicProcurement
        {
            get { return _project.IsPublicProcurement; }
            set
            {
                if (_project != null && _project.IsPublicProcurement != value)
                {
                    _project.IsPublicProcurement = value;
                    NotifyPropertyChanged(nameof(IsPublicProcurement));
                }
            }
        }

        public bool UseRaltevioInRFQ
        {
            get { return _project.UseRaltevioInRFQ; }
            set
            {
                if (_project != null && _project.UseRaltevioInRFQ != value)
                {
                    _project.UseRaltevioInRFQ = value;
                    NotifyPropertyChanged(nameof(UseRaltevioInRFQ));
                }
            }
        }

        /// <summary>
        /// The first additional info field. An empty list reads as a default pair, with null key
        /// and value. Writing to an empty list appends, so the value ends up at index 0 either way,
        /// and the setter always notifies.
        /// </summary>
        public KeyValuePair<string, string> AdditionalInfoField1
        {
            get
            {
                if (_project.AdditionalInfoFields.Count < 1) { return new KeyValuePair<string, string>(); }
                return _project.AdditionalInfoFields[0];
            }
            set
            {
                if (_project.AdditionalInfoFields.Count >= 1)
                {
                    _project.AdditionalInfoFields[0] = value;
                }
                else
                {
                    _project.AdditionalInfoFields.Add(value);
                }
                NotifyPropertyChanged(nameof(AdditionalInfoField1));
            }
        }

        public string Currency
        {
            get { return _project?.Currency; }
            set
            {
                if (_project != null && _project.Currency != value)
                {
                    _project.Currency = value;
                    NotifyPropertyChanged(nameof(Currency));
                }
            }
        }

        /// <summary>
        /// The model stores weights as fractions and this property shows them as percentages. A
        /// stored 0.25 reads as 25, and setting 40 stores 0.4. Without weight proportions it reads
        /// 0 and ignores writes.
        /// </summary>
        public double TotalDemandDocumentsWeight
        {
            get
            {
                if (_project?.DocumentTypeWeightProportions != null)
                {
                    return _project.DocumentTypeWeightProportions.TotalDemandDocumentsWeight * 100;
                }
                return 0;
            }
            set
            {
                if (_project?.DocumentTypeWeightProportions != null && _project.DocumentTypeWeightProportions.TotalDemandDocumentsWeight != value)
                {
                    _project.DocumentTypeWeightProportions.TotalDemandDocumentsWeight = value / 100.0;
                    NotifyPropertyChanged(nameof(TotalDemandDocumentsWeight));
                }
            }
        }

        /// <summary>
        /// Same percentage-to-fraction conversion as TotalDemandDocumentsWeight, applied to
        /// functional demand documents.
        /// </summary>
        public double TotalFunctionalDemandDocumentsWeight
        {
            get
            {
                if (_project?.DocumentTypeWeightProportions != null)
                {
                    return _project.DocumentTypeWeightProportions.TotalFunctionalDemandDocumentsWeight * 100;
                }
                return 0;
            }
            set
            {
                if (_project?.DocumentTypeWeightProportions != null && _project.DocumentTypeWeightProportions.TotalFunctionalDemandDocumentsWeight != value)
                {
                    _project.DocumentTypeWeightProportions.TotalFunctionalDemandDocumentsWeight = value / 100.0;
                    NotifyPropertyChanged(nameof(TotalFunctionalDemandDocumentsWeight));
                }
            }
        }

        /// <summary>
        /// Same percentage-to-fraction conversion as TotalDemandDocumentsWeight, applied to price
        /// lists.
        /// </summary>
        public double TotalPriceListsWeight
        {
            get
            {
                if (_project?.DocumentTypeWeightProportions != null)
                {
                    return _project.DocumentTypeWeightProportions.TotalPriceListsWeight * 100;
                }
                return 0;
            }
            set
            {
                if (_project?.DocumentTypeWeightProportions != null && _project.DocumentTypeWeightProportions.TotalPriceListsWeight != value)
                {
                    _project.DocumentTypeWeightProportions.TotalPriceListsWeight = value / 100.0;
                    NotifyPropertyChanged(nameof(TotalPriceListsWeight));
                }
            }
        }

        /// <summary>
        /// False when no project is set; otherwise the model's own flag.
        /// </summary>
        public bool HasPendingChanges => Project != null && Project.HasPendingChanges;

        public int SelectedRespondingCompanyIndex
        {
            get { return _selectedRespondingCompanyIndex; }
            set { SetProperty(ref _selectedRespondingCompanyIndex, value); }
        }

        /// <summary>
        /// The private setter's callback moves the Parent link: the outgoing group gets a null
        /// Parent and the incoming one points to this view model.
        /// </summary>
        public PTPhraseGroupViewModel ProjectSearchPhrases
        {
            get
            {
                return _projectSearchPhrases;
            }
            private set
            {
                SetProperty(ref _projectSearchPhrases, value, (anOldValue, aNewValue) =>
                {
                    if (anOldValue != null)
                    {
                        anOldValue.Parent = null;
                    }

                    if (aNewValue != null)
                    {
                        aNewValue.Parent = this;
                    }
                });
            }
        }

        public PTProcurementProjectViewModel(IRoot aRoot, PTProcurementProject aProject) : base(null)
        {
            // Subscribed before Project is assigned, so the companies added while the Project
            // setter runs already pass through the child-change handler.
            RespondingCompanies.CollectionChanged += (aSender, anEvent) => ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);

            // Root must be set before Project, because the Project setter uses
            // Root.PTPhraseBuilder when the model has no search phrases.
            Root = aRoot;
            Project = aProject;

            // Export is enabled only while ProjectName is non-blank. Weight calculation is enabled
            // only when a project is present.
            ExportRfqFileCommand = new AsyncRelayCommand(ExportRfqFileActionAsync, CanExport);
            CalculateWeightCommand = new RelayCommand(CalculateWeightAction, () => _project != null);
            ImportRfqResponseCommand = new AsyncRelayCommand<PTRespondingCompanyViewModel>(ImportRfqResponseAction);
            CollapseAllCommand = new RelayCommand<ProjectHierarchyExpandedFlags>(CollapseAllAction);
            ExpandAllCommand = new RelayCommand<ProjectHierarchyExpandedFlags>(ExpandAllAction);

            TenderResultsSettings = new PTTenderResultsViewModel(this) { Parent = this };
            TenderEvaluationSettings = new PTTenderEvaluationViewModel(this) { Parent = this };

            _isInitialized = true;
        }

        public override IRoot GetRoot()
        {
            return Root;
        }

        /// <summary>
        /// Finds a member by exact full-name match with ==. If there is none, the builder creates
        /// one in the model and ProjectMembers is announced. Each call returns a new wrapper, so
        /// two calls for the same name give different view models over the same contact.
        /// </summary>
        public PTContactViewModel GetOrCreateProjectMember(string aFullName)
        {
            var member = _project.ProjectMembers.FirstOrDefault(x => x.FullName == aFullName);
            if (member == null)
            {
                member = this.Root.PTBuilder.CreateInProject_ProjectMember(ref _project, aFullName);
                InvokePropertyChanged(nameof(ProjectMembers));
            }

            return new PTContactViewModel(member);
        }

        /// <summary>
        /// Splits on ',' and ';', trims each piece and drops blank ones; blank input gives an empty
        /// list. For example, ";; A B ,C" yields "A B" and "C", each with initials from
        /// StringHelpers.GetInitials.
        /// </summary>
        private List<PTContactModel> ParseContactsString(string aConcatenatedString)
        {
            var result = new List<PTContactModel>();
            if (!string.IsNullOrWhiteSpace(aConcatenatedString))
            {
                var members = aConcatenatedString.Split(new[] { ',', ';' }).Select(x => x.Trim()).Where(x => !string.IsNullOrWhiteSpace(x)).ToList();
                foreach (var member in members)
                {
                    result.Add(new PTContactModel { FullName = member, Initials = StringHelpers.GetInitials(member) });
                }
            }
            return result;
        }

        /// <summary>
        /// Each Create method below asks the builder to add a document to the model, wraps it, and
        /// appends the wrapper to Items. This keeps the tree and the model in step, and the wrapper
        /// is returned to the caller.
        /// </summary>
        public PTDemandDocumentViewModel CreateEmptyDemandDocument()
        {
            var newDocument = this.Root.PTBuilder.CreateInProject_DemandDocument(ref _project);
            var newDocumentVM = new PTDemandDocumentViewModel(newDocument);
            Items.Add(newDocumentVM);
            return newDocumentVM;
        }

        public PTFunctionalDemandDocumentViewModel CreateEmptyFunctionalDemandDocument()
        {
            var newDocument = this.Root.PTBuilder.CreateInProject_FunctionalDemandDocument(ref _project);
            var newDocumentVM = new PTFunctionalDemandDocumentViewModel(newDocument);
            Items.Add(newDocumentVM);
            return newDocumentVM;
        }

        public PTPolicyRegulatoryDocumentViewModel CreateEmptyPolicyRegulatoryDocument()
        {
            var newDocument = this.Root.PTBuilder.CreateInProject_PolicyDocument(ref _project);
            var newDocumentVM = new PTPolicyRegulatoryDocumentViewModel(newDocument);
            Items.Add(newDocumentVM);
            return newDocumentVM;
        }

        public PTPriceListViewModel CreateEmptyPriceList()
        {
            var newPL = this.Root.PTBuilder.CreateInProject_PriceList(ref _project);
            var newPLVM = new PTPriceListViewModel(newPL);
            Items.Add(newPLVM);
            return newPLVM;
        }

        /// <summary>
        /// The index is used as is and must be valid for the model's list.
        /// </summary>
        public KeyValuePair<string, string> GetAdditionalInfo(int anIndex)
        {
            return _project.AdditionalInfoFields[anIndex];
        }

        /// <summary>
        /// Removes the wrapped model from the project's list data and the wrapper from Items. The
        /// child's data model must be a PTDocumentModel or the cast throws. A null child raises a
        /// localized ArgumentException from the exception factory.
        /// </summary>
        public override void DeleteChildNode(PTViewModelBase aChildNode)
        {
            if (aChildNode != null)
            {
                PTViewModelBase document = aChildNode;
                PTDocumentModel documentAsModel = (PTDocumentModel)document.GetDataModel();
                _project.DocumentsAndPriceLists.ListData.Remove(documentAsModel);
                this.Items.Remove(aChildNode);
            }
            else
            {
                throw this.Root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }
        }

        /// <summary>
        /// This view model has no single data model or list data of its own. Both methods throw a
        /// localized NotImplementedException.
        /// </summary>
        public override IPTModelBase GetDataModel()
        {
            throw this.Root.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
        }

        public override IList<IPTModelBase> GetListData()
        {
            throw this.Root.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
        }

        /// <summary>
        /// Sets the flag once. Calls made while it is already set, or before the constructor
        /// finishes, change nothing and raise no notification.
        /// </summary>
        public override void InvalidateSaveState()
        {
            if (_isInitialized && Project != null && Project.HasPendingChanges != true)
            {
                Project.HasPendingChanges = true;
                NotifyPropertyChanged(nameof(HasPendingChanges));
            }
        }

        /// <summary>
        /// Clears the flag and notifies only if it was set. OmitPendingChanges below does the same.
        /// </summary>
        public void WasSaved()
        {
            if (Project != null && Project.HasPendingChanges)
            {
                Project.HasPendingChanges = false;
                NotifyPropertyChanged(nameof(HasPendingChanges));
            }
        }

        public void OmitPendingChanges()
        {
            if (Project != null && Project.HasPendingChanges)
            {
                Project.HasPendingChanges = false;
                NotifyPropertyChanged(nameof(HasPendingChanges));
            }
        }

        /// <summary>
        /// Joins full names with ", ". A null list gives null and an empty list gives "". For
        /// example, members A and B give "A, B".
        /// </summary>
        private string StringifyContacts(List<PTContactModel> someMembers)
        {
            if (someMembers == null) { return null; }
            string result = "";
            foreach (var member in someMembers)
            {
                if (result.Length > 0) { result += ", "; }
                result += member.FullName;
            }
            return result;
        }

        /// <summary>
        /// The license check comes first, and a failed check ends the command. A cancelled file
        /// dialog (null path) returns quietly.
        /// </summary>
        private async Task ExportRfqFileActionAsync()
        {
            if (!Root.LicenseHelper.HasValidLicenseWithPrompt(GetWindowViewModel(), FeatureType.Basic))
            {
                return;
            }
            string currentFile = null;
            try
            {
                currentFile = Root.DialogHelper.ShowExportTenderFileDialog();
                if (currentFile == null) { return; }

                var iOHandler = new IOHandler(GetRoot());

                // The whole view model is handed to the exporter, not only the model.
                await iOHandler.ExportTenderAsync(TendersIOOptions.TenderExport, this, currentFile);

                Root.DialogHelper.ShowSuccessfulFileSaveDialog(GetWindowViewModel(),
                                                               currentFile,
                                                               LocStrings.Message_CreateRFQ_Ok_Title,
                                                               LocStrings.Message_CreateRFQ_Ok_Message,
                                                               LocStrings.CreateRFQ_Button_OpenRFQ);
            }
            catch (Exception ex)
            {
                // Any failure in the dialog, the export or the success message lands here. The
                // argument is the chosen path, which is still null if the file dialog itself
                // threw.
                Root.DialogHelper.ShowError(GetWindowViewModel(),
                                            LocStrings.Error_CreateRFQ,
                                            LocStrings.Exception_Export_CouldNotExportFile, new System.Collections.ObjectModel.ObservableCollection<object>
                                            {
                                                currentFile
                                            },
                                            ex);
            }
        }

        /// <summary>
        /// The `in` modifier only stops the reference from being reassigned. The list must not be
        /// null, since it is enumerated directly.
        /// </summary>
        private void FillRespondingCompanies(in List<PTCompanyInfoModel> someCompanies)
        {
            // Entries are removed one at a time from the front and each is unsubscribed, so
            // discarded view models no longer call back into this one.
            while (RespondingCompanies.Count > 0)
            {
                RespondingCompanies[0].PropertyChanged -= RespondingCompany_PropertyChanged;
                RespondingCompanies.RemoveAt(0);
            }

            foreach (var company in someCompanies)
            {
                var responding = new PTRespondingCompanyViewModel(in _project, in company);
                responding.PropertyChanged += RespondingCompany_PropertyChanged;
                RespondingCompanies.Add(responding);
            }


            // The index value does not change here. It is re-announced so bindings re-read the
            // selection against the new list.
            NotifyPropertyChanged(nameof(SelectedRespondingCompanyIndex));
        }

        /// <summary>
        /// Score-related changes are re-announced as a change of RespondingCompanies so bindings
        /// over the whole list refresh. A title change refreshes the tender results summary. Other
        /// properties are ignored.
        /// </summary>
        private void RespondingCompany_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(PTRespondingCompanyViewModel.IsApplicable):
                case nameof(PTRespondingCompanyViewModel.TotalScore):
                case nameof(PTRespondingCompanyViewModel.ShouldShowInResults):
                    NotifyPropertyChanged(nameof(RespondingCompanies));
                    break;
                case nameof(PTRespondingCompanyViewModel.Title):
                    TenderResultsSettings.NotifyPropertyChangedTEMP(nameof(TenderResultsSettings.DCN_Summary));
                    break;
            }
        }

        private void CalculateWeightAction()
        {
            try
            {
                // The summarizer recomputes the weights inside the model.
                var summarizer = new PTSummarizer(this.Root);
                summarizer.CalculateWeight(this._project);
                foreach (var item in Items)
                {
                    // An empty property name tells listeners that every property of the item may
                    // have changed.
                    item.NotifyPropertyChangedTEMP(string.Empty);
                }

                // The project is marked dirty only when there is at least one document.
                if (Items.Count > 0)
                {
                    InvalidateSaveState();
                }
            }
            catch (Exception ex)
            {
                this.Root.DialogHelper.ShowError(this.GetWindowViewModel(), LocStrings.Error_CalculateWeights_Title, LocStrings.Error_CalculateWeights_Message, ex);
            }
        }

        /// <summary>
        /// The dialog helper asks for a response file and runs the given command with the chosen
        /// path. A blank path is ignored.
        /// </summary>
        protected async Task ImportRfqResponseAction(PTRespondingCompanyViewModel aRespondingCompanyVM = null)
        {
            if (!Root.LicenseHelper.HasValidLicenseWithPrompt(GetWindowViewModel(), FeatureType.Basic))
            {
                return;
            }

            await this.Root.DialogHelper.OpenRFQResponseFileActionAsync(new AsyncRelayCommand<string>(async (string aFilePath) =>
            {
                if (string.IsNullOrWhiteSpace(aFilePath)) { return; }

                PTProcurementProject currentProject = null;

                try
                {
                    // The project is taken from the main window's current project, not from
                    // _project. The outer handler covers failures at this step, before validation
                    // starts.
                    currentProject = (this.GetWindowViewModel() as PTMainWindowViewModel).CurrentProject.Project;

                    try
                    {
                        ITenderImporter importer = null;
                        try
                        {
                            IOHandler iOHandler = new IOHandler(this.Root);

                            // Validation gets the project by ref, so currentProject may be
                            // replaced. It also gets the selected company's info, or null when no
                            // company was given.
                            importer = iOHandler.ValidateTenderImport(ref currentProject, in aFilePath, aRespondingCompanyVM?.CompanyInfo);
                        }
                        catch (PTException ex)
                        {
                            // A duplicate tender arrives as the inner exception of a PTException.
                            // It gets its own message, with the resolved text of the new-version
                            // button as argument, and the import stops. Other PTExceptions are
                            // rethrown to the handler below, which shows the general import error
                            // with the path.
                            if (ex.InnerException is PTExistingTenderException)
                            {
                                this.Root.DialogHelper.ShowError(
                                    this.GetWindowViewModel(),
                                    LocStrings.Error_ImportTender_Title,
                                    LocStrings.Error_ImportTender_DuplicateCompany,
                                    new System.Collections.ObjectModel.ObservableCollection<object>
                                    {
                                        this.Root.LanguageManager.Resolve(LocStrings.CommonButton_ImportNewVersion)
                                    });
                                return;
                            }
                            throw;
                        }

                        // Errors block the import, warnings need the user's confirmation, and a
                        // clean result is added directly.
                        if (importer.HasValidationErrors)
                        {
                            this.ShowTenderImportErrors(importer);
                        }
                        else if (importer.HasValidationWarnings)
                        {
                            await this.ShowTenderImportWarnings(aRespondingCompanyVM, currentProject, importer);
                        }
                        else
                        {
                            this.AddTenderToProject(aRespondingCompanyVM, currentProject, importer);

                            // Display information notice only in the state when everything else has been confirmed to avoid duplicit warning notices
                            if (importer.HasValidationInformation)
                            {
                                this.ShowTenderImportInformation(importer);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Root.DialogHelper.ShowError(this.GetWindowViewModel(),
                                                         LocStrings.Error_ImportTender_Title,
                                                         LocStrings.Error_ImportTender_Message, new System.Collections.ObjectModel.ObservableCollection<object>
                                                         {
                                                             aFilePath
                                                         },
                                                         ex);
                    }
                }
                catch (Exception ex)
                {
                    this.Root.DialogHelper.ShowError(this.GetWindowViewModel(),
                                                     LocStrings.Error_ReadFile,
                                                     LocStrings.Exception_CouldNotOpenFileStream, new System.Collections.ObjectModel.ObservableCollection<object>
                                                     {
                                                         aFilePath
                                                     },
                                                     ex);
                }
            }));
        }

        /// <summary>
        /// The importer writes the tender into the model passed by ref. The company list is then
        /// rebuilt from that same model, the project is marked dirty, and the response lists are
        /// refreshed.
        /// </summary>
        private void AddTenderToProject(PTRespondingCompanyViewModel aRespondingCompanyVM, PTProcurementProject aProject, ITenderImporter anImporter)
        {
            PTCompanyInfoModel exportingCompany = aRespondingCompanyVM?.CompanyInfo;
            anImporter.AddTenderToProject(ref aProject, exportingCompany);
            FillRespondingCompanies(aProject?.RespondingCompanies);

            InvalidateSaveState();

            RefreshViewModelsOnTenderAdded(aRespondingCompanyVM, this);
        }

        /// <summary>
        /// With a company, each demand, functional demand and price article item directly in the
        /// container rebuilds only that company's response list, looked up by PTUniqueID. Nested
        /// containers are always recursed with null, so items inside them get a full rebuild
        /// instead. Containers are tested first, so they are never treated as response holders.
        /// </summary>
        private void RefreshViewModelsOnTenderAdded(PTRespondingCompanyViewModel aRespondingCompanyVM, PTContainerViewModel aContainer)
        {
            if (aRespondingCompanyVM != null)
            {
                foreach (PTViewModelBase item in aContainer.Items)
                {
                    if (item is PTContainerViewModel container)
                    {
                        RefreshViewModelsOnTenderAdded(null, container);
                        continue;
                    }
                    if (item is PTDemandViewModel demandVM)
                    {
                        demandVM.RFQResponses.GetSingleCompanyResponseList(
                            aRespondingCompanyVM.CompanyInfo.PTUniqueID
                        ).RebuildCompanyResponseList();
                        continue;
                    }
                    if (item is PTFunctionalDemandViewModel functionalDemandVM)
                    {
                        functionalDemandVM.RFQResponses.GetSingleCompanyResponseList(
                            aRespondingCompanyVM.CompanyInfo.PTUniqueID
                        ).RebuildCompanyResponseList();
                        continue;
                    }
                    if (item is PTPriceArticleInfoViewModel priceArticleVM)
                    {
                        priceArticleVM.RFQResponses.GetSingleCompanyResponseList(
                            aRespondingCompanyVM.CompanyInfo.PTUniqueID
                        ).RebuildCompanyResponseList();
                        continue;
                    }
                }

            }
            else
            {
                // Without a company, every response holder rebuilds all its items.
                foreach (PTViewModelBase item in aContainer.Items)
                {
                    if (item is PTContainerViewModel container)
                    {
                        RefreshViewModelsOnTenderAdded(null, container);
                        continue;
                    }
                    if (item is PTDemandViewModel demandVM)
                    {
                        demandVM.RFQResponses?.RebuildItems();
                        continue;
                    }
                    if (item is PTFunctionalDemandViewModel functionalDemandVM)
                    {
                        functionalDemandVM.RFQResponses?.RebuildItems();
                        continue;
                    }
                    if (item is PTPriceArticleInfoViewModel priceArticleVM)
                    {
                        // Re-link the response list when the price article holds a new list instance
                        if (!object.ReferenceEquals(
                            priceArticleVM.RFQResponses.ResponseList,
                            priceArticleVM.PriceArticleInfo.RFQResponses))
                        {
                            priceArticleVM.RFQResponses.ResponseList =
                                    priceArticleVM.PriceArticleInfo.RFQResponses;
                        }
                        priceArticleVM.RFQResponses?.RebuildItems();

                    }
                }
            }
        }

        /// <summary>
        /// Validation errors appear in an error dialog, with the built report as details.
        /// </summary>
        private void ShowTenderImportErrors(ITenderImporter anImporter)
        {
            string detailedInfo = BuildTenderImportResult(anImporter);
            this.Root.DialogHelper.ShowError(
                this.GetWindowViewModel(),
                Localization.LocStrings.Error_ImportTender_Title,
                Localization.LocStrings.Error_ImportTender_Message,
                detailedInfo);
        }

        /// <summary>
        /// Shows a warning dialog with Continue and Abort buttons. Each button sets DialogResult
        /// and removes the dialog from the window's dialog list. The method then awaits
        /// WaitForClose, and the tender is added only when the result is true.
        /// </summary>
        private async Task ShowTenderImportWarnings(PTRespondingCompanyViewModel aRespondingCompanyVM, PTProcurementProject aProject, ITenderImporter anImporter)
        {
            string detailedInfo = BuildTenderImportResult(anImporter);
            WindowViewModel windowViewModel = this.GetWindowViewModel();
            WarningDialogViewModel warningViewModel = new WarningDialogViewModel
            {
                Title = Localization.LocStrings.Warning_ImportTender_Title,
                Message = Localization.LocStrings.Warning_ImportTender_Message,
                MessageArgs = null,
                Details = detailedInfo
            };
            warningViewModel.AddButtons(new ButtonCommandModel(Localization.LocStrings.CommonButton_Continue,
                                          new RelayCommand(() =>
                                          {
                                              warningViewModel.DialogResult = true;
                                              windowViewModel.Dialogs.Remove(warningViewModel);
                                          })),
                                          new ButtonCommandModel(Localization.LocStrings.CommonButton_Abort,
                                          new RelayCommand(() =>
                                          {
                                              warningViewModel.DialogResult = false;
                                              windowViewModel.Dialogs.Remove(warningViewModel);
                                          })));
            windowViewModel.Dialogs.Add(warningViewModel);

            var result = (bool)await warningViewModel.WaitForClose();
            if (result)
            {
                AddTenderToProject(aRespondingCompanyVM, aProject, anImporter);
            }
        }

        /// <summary>
        /// Uses the same ShowError helper as errors, but with the information title and message.
        /// </summary>
        private void ShowTenderImportInformation(ITenderImporter anImporter)
        {
            string detailedInfo = BuildTenderImportResult(anImporter);
            this.Root.DialogHelper.ShowError(
                this.GetWindowViewModel(),
                Localization.LocStrings.Info_ImportTender_Title,
                Localization.LocStrings.Info_ImportTender_Message,
                detailedInfo);
        }

        /// <summary>
        /// Builds a numbered report. Objects with nothing to report are filtered out first, so
        /// numbering counts only reported subjects. For example, a first subject with one error
        /// adds "1. " plus the subject, two line breaks, the errors label resolved with count 1,
        /// one "* " line per error, then a blank line.
        /// </summary>
        private string BuildTenderImportResult(ITenderImporter anImporter)
        {
            string message = string.Empty;
            List<ValidationObjectTendersImport> infoObjects = anImporter.ImportValidationObjects
                .Where(obj => obj.HasErrors || obj.HasWarnings || obj.HasInformation)
                .ToList();

            for (int i = 0; i < infoObjects.Count; i++)
            {
                ValidationObjectTendersImport info = infoObjects[i];
                message += $"{i + 1}. {info.Subject}{Environment.NewLine}{Environment.NewLine}";

                if (info.HasErrors)
                {
                    message += Root.LanguageManager.Resolve(Localization.LocStrings.TenderImport_ValidationLabel_Errors, info.Errors.Count);
                    info.Errors.ForEach(error => message += "* " + Root.LanguageManager.Resolve(error.LocString, error.LocStringArgs) + Environment.NewLine);
                    message += Environment.NewLine;
                }
                if (info.HasWarnings)
                {
                    message += Root.LanguageManager.Resolve(Localization.LocStrings.TenderImport_ValidationLabel_Warnings, info.Warnings.Count);
                    info.Warnings.ForEach(warning => message += "* " + Root.LanguageManager.Resolve(warning.LocString, warning.LocStringArgs) + Environment.NewLine);
                    message += Environment.NewLine;
                }
                if (info.HasInformation)
                {
                    message += Root.LanguageManager.Resolve(Localization.LocStrings.TenderImport_ValidationLabel_Information, info.Information.Count);
                    // The lambda parameter shadows the loop variable `info` only inside this
                    // lambda.
                    info.Information.ForEach(info => message += "* " + Root.LanguageManager.Resolve(info.LocString, info.LocStringArgs) + Environment.NewLine);
                    message += Environment.NewLine;
                }
            }

            return message;
        }

        /// <summary>
        /// Export needs a non-blank project name.
        /// </summary>
        private bool CanExport()
        {
            return !string.IsNullOrWhiteSpace(ProjectName);
        }

        /// <summary>
        /// Sets the expanded state recursively from this view model for the levels selected by the
        /// flag. Collapse passes false and expand passes true.
        /// </summary>
        private void CollapseAllAction(ProjectHierarchyExpandedFlags aFlag)
        {
            IExpandableItem<ProjectHierarchyExpandedFlags>.SetExpandedStateRecursive(this, false, aFlag, true);
        }

        private void ExpandAllAction(ProjectHierarchyExpandedFlags aFlag)
        {
            IExpandableItem<ProjectHierarchyExpandedFlags>.SetExpandedStateRecursive(this, true, aFlag, true);
        }

        /// <summary>
        /// Responses are removed from the documents first, then the company itself. The selection
        /// index is then re-announced for the shorter list.
        /// </summary>
        public void DeleteRespondingCompanyAndAllResponses(int aRespondingCompanyID)
        {
            DeleteRespondingCompanyAllResponses(aRespondingCompanyID);
            DeleteRespondingCompany(aRespondingCompanyID);

            NotifyPropertyChanged(nameof(SelectedRespondingCompanyIndex));
        }

        /// <summary>
        /// Only items implementing IPTDocumentViewModel are asked to drop the company's responses.
        /// Other items are skipped.
        /// </summary>
        private void DeleteRespondingCompanyAllResponses(int aRespondingCompanyID)
        {
            foreach (var item in Items)
            {
                var document = item as IPTDocumentViewModel;
                if (document != null)
                {
                    document.DeleteRespondingCompany(aRespondingCompanyID);
                }
            }
        }

        /// <summary>
        /// A company with this PTUniqueID must exist among the view models, since the lookup result
        /// is dereferenced. Its model is removed from the project and its wrapper from
        /// RespondingCompanies.
        /// </summary>
        private void DeleteRespondingCompany(int aRespondingCompanyID)
        {

            var responder = RespondingCompanies.FirstOrDefault(r => r.PTUniqueID == aRespondingCompanyID);
            Project.RespondingCompanies.Remove(responder.CompanyInfo);
            RespondingCompanies.Remove(responder);
        }
    }
}
