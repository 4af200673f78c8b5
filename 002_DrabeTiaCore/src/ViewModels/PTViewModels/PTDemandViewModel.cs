/*
 * Presents one demand model to the UI. Most properties read and write straight through to the
 * wrapped PTDemandModel, and each setter that changes a value raises its own notification and
 * marks the project as needing a save. Two child view models, one for the responsible contact and
 * one for the RFQ responses, are rebound whenever Demand is replaced. Changes flow back from them:
 * a new contact is written into the model, and evaluation-done notices from the responses are
 * relayed upward. All model-backed getters dereference the model, so Demand must be set before
 * they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Input;

using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Data;
using DrabeTia.Core.Localization;
using DrabeTia.Core.DocumentHandling.Common;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public class PTDemandViewModel : PTViewModelBase
    {
        /// <summary>
        /// Carries no data. Its name serves only as a property-change key, so that an
        /// evaluation-done change in a response can be raised from this view model to its
        /// containers.
        /// </summary>
        public DataChangedNotifier DCN_IsEvaluationDone
        { get { return DataChangedNotifier.NoValue; } }

        #region Fields

        private PTDemandModel _demand;

        #endregion

        #region Properties

        public PTDemandModel Demand
        {
            get { return _demand; }
            set
            {
                // SetProperty reports whether the reference actually changed, so the children are
                // rebound only for a different model; a null model gives both children null.
                // Passing an empty name afterwards announces that every property may have changed,
                // since all wrappers now read from the new model.
                if (SetProperty(ref _demand, value))
                {
                    PersonResponsible.Contact = _demand?.PersonResponsible;
                    RFQResponses.ResponseList = _demand?.RFQResponses;
                    NotifyPropertyChanged(string.Empty);
                }
            }
        }

        public string Title
        {
            get { return _demand.Title; }
            set
            {
                // IsTantamount decides whether the new text counts as the same. When it does,
                // nothing is written, notified or marked for saving; the other string properties
                // follow the same rule.
                if (!_demand.Title.IsTantamount(value))
                {
                    _demand.Title = value;
                    NotifyPropertyChanged(nameof(Title));
                    InvalidateSaveState();
                }
            }
        }

        public string DetailedDescription
        {
            get 
            {
                return _demand.DetailedDescription;
            }
            set
            {
                if (!_demand.DetailedDescription.IsTantamount(value))
                {
                    _demand.DetailedDescription = value;
                    NotifyPropertyChanged(nameof(DetailedDescription));
                    InvalidateSaveState();
                }
            }
        }


        // _compliance_

        public PTDemandAndComplianceType ComplianceType
        {
            get { return _demand.DemandAndComplianceType; }
            set
            {
                if (_demand.DemandAndComplianceType != value)
                {
                    _demand.DemandAndComplianceType = value;
                    // A new compliance type can change numbering across the document, so the
                    // hierarchical counters are invalidated before IsMandatory and
                    // ComplianceOptions, which derive from the type, are announced.
                    ViewModelHelpers.InvalidateHierarchicalCountersOnDocument(this);
                    NotifyPropertyChanged(nameof(ComplianceType));
                    NotifyPropertyChanged(nameof(IsMandatory));
                    NotifyPropertyChanged(nameof(ComplianceOptions));
                    InvalidateSaveState();
                }
            }
        }

        public bool IsMandatory => _demand.DemandAndComplianceType.IsMandatory;

        /// <summary>
        /// Turns each option's fractional value into a whole percentage and keeps its key: 0.5
        /// becomes 50 and 0.333 becomes 33. Math.Round rounds halves to even, so 0.125 gives 12. A
        /// new list is built on every read.
        /// </summary>
        public List<KeyValuePair<string, int>> ComplianceOptions => _demand.DemandAndComplianceType.Options.ConvertAll(x => new KeyValuePair<string,int>(x.Key, (int)Math.Round(x.Value*100)));

        public bool CommentIsMandatory
        {
            get { return _demand.CommentIsMandatory; }
            set
            {
                if (_demand.CommentIsMandatory != value)
                {
                    _demand.CommentIsMandatory = value;
                    NotifyPropertyChanged(nameof(CommentIsMandatory));
                    InvalidateSaveState();
                }
            }
        }

        public string CommentDescription
        {
            get { return _demand.CommentDescription; }
            set
            {
                if (!_demand.CommentDescription.IsTantamount(value))
                {
                    _demand.CommentDescription = value;
                    NotifyPropertyChanged(nameof(CommentDescription));
                    InvalidateSaveState();
                }
            }
        }

        public bool AttachmentIsMandatory
        {
            get { return _demand.AttachmentIsMandatory; }
            set
            {
                if (_demand.AttachmentIsMandatory != value)
                {
                    _demand.AttachmentIsMandatory = value;
                    NotifyPropertyChanged(nameof(AttachmentIsMandatory));
                    InvalidateSaveState();
                }
            }
        }

        public string AttachmentDescription
        {
            get { return _demand.AttachmentDescription; }
            set
            {
                if (!_demand.AttachmentDescription.IsTantamount(value))
                {
                    _demand.AttachmentDescription = value;
                    NotifyPropertyChanged(nameof(AttachmentDescription));
                    InvalidateSaveState();
                }
            }
        }

        public string AttachmentsToTenders
        {
            get { return Root.Instance.DemandHelper.ConvertDemandAttachmentFileListToCommaSeparatedString(_demand); }
            set
            {
                // The replacement needs the current project, which is taken from the first open
                // main window; First throws if there is none. There is no equality check, so every
                // assignment notifies and marks the project for saving.
                var project = ((PTMainWindowViewModel) Root.Instance.ApplicationViewModel.Windows.First(wvm => wvm is PTMainWindowViewModel)).CurrentProject.Project;
                Root.Instance.DemandHelper.ReplaceDemandAttachmentFilesWithCommaSeparatedString(ref project, ref _demand, value);
                NotifyPropertyChanged(nameof(AttachmentsToTenders));
                InvalidateSaveState();
            }
        }

        public bool IsApplicable
        {
            get { return _demand.IsApplicable; }
            set
            {
                if (_demand.IsApplicable != value)
                {
                    _demand.IsApplicable = value;
                    NotifyPropertyChanged(nameof(IsApplicable));
                    InvalidateSaveState();
                }
            }
        }

        public string Paragraph
        {
            get { return _demand.Paragraph; }
            set
            {
                if (!_demand.Paragraph.IsTantamount(value))
                {
                    _demand.Paragraph = value;
                    NotifyPropertyChanged(nameof(Paragraph));
                    InvalidateSaveState();
                }
            }
        }

        public double Weight
        {
            get { return _demand.Weight; }
        }

        public PTContactViewModel PersonResponsible
        {
            get;
        }

        public PTRFQResponseListViewModel RFQResponses
        {
            get;
        }

        #endregion

        #region Commands

        public ICommand ToggleIsEvaluationDoneCommand
        { get; }

        public IPTCommand EvaluateDemandCommand
        { get; }

        #endregion

        #region Constructor

        public PTDemandViewModel(PTDemandModel aDemand)
        {
            // The contact view model starts empty and is filled when Demand is assigned below. Its
            // changes are observed through the weak event manager, filtered to the Contact
            // property.
            PersonResponsible = new PTContactViewModel(null) { Parent = this };
            PropertyChangedEventManager.AddHandler(PersonResponsible, OnPersonResponsibleContactChanged, "Contact");
            // Both children and their subscriptions must exist before Demand is assigned, because
            // the Demand setter writes into them.
            RFQResponses = new PTRFQResponseListViewModel(aDemand?.RFQResponses) { Parent = this };
            RFQResponses.PropertyChanged += OnResponsePropertyChanged;
            Demand = aDemand;
            ToggleIsEvaluationDoneCommand = new RelayCommand<PTRespondingCompanyViewModel>(ToggleIsEvaluationDoneAction);
            EvaluateDemandCommand = new RelayCommand(EvaluateDemandAction);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Copies the editable fields of another demand through the property setters. Each field
        /// therefore raises notifications and marks the save state only when it differs.
        /// </summary>
        public void SetAllProperties(PTDemandModel anotherDemand)
        {
            // Throws when no model is wrapped, because every setter below dereferences it.
            if(_demand == null)
            {
                // This means that the method was invoked before this demand was added to the containing document
                throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_UpdateOfDataModelNotInProjectHierarchy);
            }

            Title = anotherDemand.Title;
            DetailedDescription = anotherDemand.DetailedDescription;
            ComplianceType = anotherDemand.DemandAndComplianceType;
            CommentIsMandatory = anotherDemand.CommentIsMandatory;
            CommentDescription = anotherDemand.CommentDescription;
            AttachmentIsMandatory = anotherDemand.AttachmentIsMandatory;
            AttachmentDescription = anotherDemand.AttachmentDescription;
            // Goes through the contact view model, whose change handler in this class stores the
            // contact in the model and marks the save state.
            PersonResponsible.Contact = anotherDemand.PersonResponsible;
            // Attachments are copied on the model directly rather than through the
            // AttachmentsToTenders setter, which would look up the main window's project. The
            // notification and save-state mark are raised by hand, even when the list is
            // unchanged. Weight and the RFQ responses are not copied.
            _demand.AttachmentsToTenders = anotherDemand.AttachmentsToTenders;
            NotifyPropertyChanged(nameof(AttachmentsToTenders));
            InvalidateSaveState();
            IsApplicable = anotherDemand.IsApplicable;
            Paragraph = anotherDemand.Paragraph;
        }

        public void DeleteRespondingCompany(int aRespondingCompanyID)
        {
            RFQResponses.DeleteRespondingCompany(aRespondingCompanyID);
        }
        #endregion

        #region Overrides

        public override IPTModelBase GetDataModel()
        {
            return Demand;
        }

        #endregion

        #region Command Action

        private void ToggleIsEvaluationDoneAction(PTRespondingCompanyViewModel aRespondingCompany)
        {
            if (aRespondingCompany == null) return;

            // Finds the response list for that single company by its unique ID and flips its
            // evaluation-done flag. An unknown company leaves everything unchanged.
            var responses = RFQResponses.GetSingleCompanyResponseList(aRespondingCompany.PTUniqueID);
            if (responses != null)
                responses.IsEvaluationDone = !responses.IsEvaluationDone;
        }
        #endregion

        #region Event Handling

        private void OnPersonResponsibleContactChanged(object sender, PropertyChangedEventArgs e)
        {
            // Keeps the model's contact in step with the contact view model, both for user edits
            // and for the assignment made in the Demand setter.
            Demand.PersonResponsible = PersonResponsible.Contact;
            InvalidateSaveState();
        }

        private void OnResponsePropertyChanged(object aSender, PropertyChangedEventArgs someEventArgs)
        {
            // Only the evaluation-done notice is forwarded. It is re-raised under this view
            // model's own property name so parent containers can react.
            if (someEventArgs.PropertyName == nameof(DCN_IsEvaluationDone))
                NotifyPropertyChanged(nameof(DCN_IsEvaluationDone));
        }

        private void EvaluateDemandAction()
        {
            // Treats the window view model as the main window. The evaluation form opens only when
            // a company is selected in the tender evaluation settings; otherwise nothing happens.
            var currentProject = ((PTMainWindowViewModel)GetWindowViewModel()).CurrentProject;
            var selectedCompany = currentProject.TenderEvaluationSettings.SelectedCompany;
            if(selectedCompany != null)
            {
                FormBuilder.CreateEvaluateDemandForm(GetWindowViewModel(), ref currentProject, this, selectedCompany.PTUniqueID);
            }
        }

        #endregion
    }
}
