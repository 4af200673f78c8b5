/*
 * Presents a functional demand document as an expandable container of functional demand view
 * models. Assigning the document rebuilds the top-level child view models from its list data. Each
 * child is watched so that an evaluation-done change in any demand is re-raised by the document.
 * Document-level values such as title, weight, weight type, lock and applicability are written
 * straight into the model. Commands open the weight and name dialogs, start Excel export or import
 * of a new version, and flip a company's evaluation-done state across the document.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public class PTFunctionalDemandDocumentViewModel : PTExpandableContainerViewModel, IPTDocumentViewModel
    {
        public DateTime CreatedOn => _functionalDemandDocument.CreatedOn;

        public DataChangedNotifier DCN_IsEvaluationDone
        { get { return DataChangedNotifier.NoValue; } }

        #region Fields

        // data model
        private PTDocumentModel _functionalDemandDocument;

        #endregion

        #region Properties

        public PTDocumentModel FunctionalDemandDocument
        {
            get { return _functionalDemandDocument; }
            set
            {
                // The children are rebuilt on every assignment, even when SetProperty finds the
                // same document.
                SetProperty(ref _functionalDemandDocument, value);
                
                // Clean up and recreate wrappers
                foreach (var demand in Items)
                    demand.PropertyChanged -= OnItemPropertyChanged;
                Items.Clear();
                // Only entries that are functional demand models get a wrapper; other list entries
                // are skipped. Adding each wrapper raises the collection's Add event, which hooks
                // up OnItemPropertyChanged.
                foreach (var demand in _functionalDemandDocument?.ListData) //Create Top Level wrappers
                    if (demand is PTFunctionalDemandModel fdemand)
                        Items.Add(new PTFunctionalDemandViewModel(fdemand));
                // MetaViewModelList is computed from Items, so it is announced once the rebuild is
                // finished.
                InvokePropertyChanged(false, nameof(MetaViewModelList));
            }
        } 

        public string Title
        {
            get { return _functionalDemandDocument.Title; }
            set
            {
                if (!_functionalDemandDocument.Title.IsTantamount(value))
                {
                    _functionalDemandDocument.Title = value;
                    InvokePropertyChanged(nameof(Title));
                }
            }
        }

        public IList<PTFunctionalDemandMetaListViewModel> MetaViewModelList // to allow for drag and drop
        {
            // Each read builds a fresh list holding one new meta-list view model over the same
            // Items, with this document as its parent. A null Items gives an empty list.
            get { return Items == null ? new List<PTFunctionalDemandMetaListViewModel>() : new List<PTFunctionalDemandMetaListViewModel>() { new PTFunctionalDemandMetaListViewModel(Items) { Parent = this } }; }   
        }

        public double Weight
        {
            get { return FunctionalDemandDocument.Weight; }
            set
            {
                if (FunctionalDemandDocument.Weight != value)
                {
                    FunctionalDemandDocument.Weight = value;
                    InvokePropertyChanged(nameof(Weight));
                }
            }
        }

        public EWeightType WeigthType
        {
            get { return FunctionalDemandDocument.WeightType; }
            set
            {
                if (FunctionalDemandDocument.WeightType != value)
                {
                    FunctionalDemandDocument.WeightType = value;
                    InvokePropertyChanged(nameof(WeigthType));
                }
            }
        }

        public bool IsWeightLocked
        {
            get { return FunctionalDemandDocument.WeightIsLocked; }
            set
            {
                if (FunctionalDemandDocument.WeightIsLocked != value)
                {
                    FunctionalDemandDocument.WeightIsLocked = value;
                    InvokePropertyChanged(nameof(IsWeightLocked));
                }
            }
        }

        public bool IsApplicable
        { 
            get
            {
                return FunctionalDemandDocument.IsApplicable;
            }
            set
            {
                if (FunctionalDemandDocument.IsApplicable != value)
                {
                    FunctionalDemandDocument.IsApplicable = value;
                    InvokePropertyChanged(nameof(IsApplicable));
                }
            }
        }

        public LocString DocumentType
        {
            get { return LocStrings.DocumentType_FunctionalDemandDocument; }
        }

        #endregion

        #region Commands

        public ICommand ExportFunctionalDemandDocumentCommand
        { get; }

        public ICommand ImportNewVersionCommand
        { get; }

        public ICommand EditWeightCommand
        { get; }

        public ICommand EditDocumentNameCommand
        { get; }

        public ICommand ToggleIsEvaluationDoneCommand
        { get; }

        #endregion

        #region Constructor

        public PTFunctionalDemandDocumentViewModel(in PTDocumentModel aFunctionalDemandDocument)
        {
            FunctionalDemandDocument = aFunctionalDemandDocument;
            ExportFunctionalDemandDocumentCommand = new RelayCommand(ExportFunctionalDemandDocumentAction);
            ImportNewVersionCommand = new RelayCommand(ImportNewVersionAction);
            EditWeightCommand = new RelayCommand(OpenEditWeightWindowAction);
            EditDocumentNameCommand = new RelayCommand(OpenEditDocumentNameWindowAction);
            ToggleIsEvaluationDoneCommand = new RelayCommand<PTRespondingCompanyViewModel>(ToggleIsEvaluationDoneAction);
        }
        #endregion

        #region Public Methods

        public override IPTModelBase GetDataModel()
        {
            return FunctionalDemandDocument;
        }

        public override IList<IPTModelBase> GetListData()
        {
            return FunctionalDemandDocument.ListData;
        }

        public void InvalidateHierarchicalCounters()
        {
            throw AssertHelpers.CreateException<NotImplementedException>(this, LocStrings.Exception_NotImplemented);
        }

        #endregion

        #region Find

        /// <summary>
        /// Casts every item to PTFunctionalDemandViewModel, which matches what the
        /// FunctionalDemandDocument setter creates; an item of any other type throws
        /// InvalidCastException.
        /// </summary>
        public void DeleteRespondingCompany(int aRespondingCompanyID)
        {
            foreach (var demandViewModel in Items)
            {
                ((PTFunctionalDemandViewModel)demandViewModel).DeleteRespondingCompany(aRespondingCompanyID);
            }
        }
        #endregion

        #region Event Handling

        protected override void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
        {
            // Base handling runs first. The typed foreach then casts each changed item to
            // PTViewModelBase and subscribes it on Add or unsubscribes it on Remove.
            base.OnItemsCollectionChanged(aSender, anEvent);

            switch (anEvent.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        foreach (PTViewModelBase childViewModel in anEvent.NewItems)
                        {
                            childViewModel.PropertyChanged += new PropertyChangedEventHandler(OnItemPropertyChanged);
                        }
                        break;
                    }

                case NotifyCollectionChangedAction.Remove:
                    {
                        foreach (PTViewModelBase childViewModel in anEvent.OldItems)
                        {
                            childViewModel.PropertyChanged -= OnItemPropertyChanged;
                        }
                        break;
                    }
            }
        }

        private void OnItemPropertyChanged(object aSender, PropertyChangedEventArgs someEventArgs)
        {
            // Relays only the evaluation-done notice from a demand, so the document's own
            // containers can refresh.
            if (someEventArgs.PropertyName == nameof(DCN_IsEvaluationDone))
                InvokePropertyChanged(false, nameof(DCN_IsEvaluationDone));
        }
        #endregion

        #region Command Action

        private void OpenEditWeightWindowAction()
        {
            // A NaN weight is shown in the dialog as 0. Confirming calls SaveLockedWeight, and
            // unlocking calls UnlockWeight.
            FormBuilder.CreateEditDocumentWeightForm(GetWindowViewModel(), Title, LocStrings.Document_DialogBox_EditWeight_Title, double.IsNaN(Weight) ? 0 : Weight, SaveLockedWeight, UnlockWeight);
        }

        /// <summary>
        /// Stores the entered weight, marks it as user set and locked, and flags the project for
        /// saving, since the weight setters alone do not.
        /// </summary>
        private void SaveLockedWeight(double aWeight)
        {
            Weight = aWeight;
            WeigthType = EWeightType.UserSet;
            IsWeightLocked = true;
            InvalidateSaveState();
        }

        /// <summary>
        /// Switches the weight type back to automatic and unlocks it; the stored weight value
        /// itself is left unchanged.
        /// </summary>
        private void UnlockWeight()
        {
            WeigthType = EWeightType.Automatic;
            IsWeightLocked = false;
            InvalidateSaveState();
        }

        private void OpenEditDocumentNameWindowAction()
        {
            // The name dialog reports the chosen name through SetTitle, and the Title setter
            // applies it only if it differs from the current title.
            FormBuilder.CreateEditDocumentNameForm(GetWindowViewModel(), this, SetTitle);
        }

        private void SetTitle(string aDocumentName)
        {
            Title = aDocumentName;
        }

        private void ExportFunctionalDemandDocumentAction()
        {
            var root = GetRoot();

            // Export parameters are built around the root: the functional-demands option, the
            // .xlsx extension and save filter, and the success and error messages. The export
            // itself runs asynchronously with the user's locale.
            var ioterms = new ContainerIOParameters(root);
            ioterms.InitExport(DocumentsIOOptions.FunctionalDemands,
                ".xlsx", "Excel Workbook|*.xlsx|All Files|*.*",
                LocStrings.Message_Export_Document_FunctionalDemands_Message,
                LocStrings.Error_Export_Document_FunctionalDemands_Message);

            // Invoke UI-specific callback
            ViewModelHelpers.ExportContainerAsync(GetWindowViewModel(), ioterms, root.ApplicationViewModel.AppSettings.UserLocale, this, null);              
        }

        private void ImportNewVersionAction()
        {
            var ioterms = new ContainerIOParameters(GetRoot());
            // A new version is read from an .xlsx workbook and applied to this document by the
            // import helper.
            ioterms.InitImportNewVersion(".xlsx", "Excel Workbook|*.xlsx");

            ViewModelHelpers.ImportContainerNewVersion(GetWindowViewModel(), ioterms, this);
        }

        private void ToggleIsEvaluationDoneAction(PTRespondingCompanyViewModel aRespondingCompany)
        {
            if (aRespondingCompany == null) return;

            // Reads the company's current evaluation-done state for this document and writes back
            // the inverse, so each call flips it. A null company does nothing.
            var isDone = !ViewModelHelpers.GetIsEvaluationDone(this, aRespondingCompany);
            ViewModelHelpers.SetIsEvaluationDone(this, aRespondingCompany, isDone);
        }
        #endregion
    }
}
