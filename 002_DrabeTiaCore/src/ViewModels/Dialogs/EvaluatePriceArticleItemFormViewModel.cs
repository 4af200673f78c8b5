/*
 * Lets a user review and edit one supplier's latest response revision for one price article, then
 * step to neighbouring suppliers or price articles. The constructor picks the supplier by id and
 * then calls SetPriceArticle, which leads through SetSuppliers into SetSupplierProperties; that
 * last step copies the latest revision into the editable field view models. LatestRevision is both
 * the source the fields are loaded from and the object SaveResponse writes back into, and
 * HasPendingChanges compares the two. Every navigation or cancel goes through
 * CheckPendingChangesBeforeAction, which opens a warning dialog on the window view model while any
 * field differs from the revision.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Proxies;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.Dialogs
{
    public sealed class EvaluatePriceArticleItemFormViewModel : FormViewModel
    {
        #region Fields

        private readonly WindowViewModel _windowViewModel;
        
        private PTPriceArticleInfoViewModel _priceArticle;
        private PTRespondingCompanyViewModel _previousSupplier;
        private PTRespondingCompanyViewModel _currentSupplier;
        private PTRespondingCompanyViewModel _nextSupplier;
        private PTRFQSingleCompanyResponseListViewModel<PTRFQPriceArticleInfoResponseViewModel,
            PTRFQPriceArticleInfoResponseRevisionProxy> _currentSupplierResponses;
        private PTProcurementProjectViewModel _currentProject;
        private PTPriceArticleInfoViewModel _previousPriceArticle;
        private PTPriceArticleInfoViewModel _nextPriceArticle;
        /// <summary>
        /// Starts unchecked; it is registered and watched like the other input fields and compared
        /// against the revision's IsEvaluationDone.
        /// </summary>
        private BoolFieldViewModel _isMarkedAsDone = new BoolFieldViewModel
        {
            Label = LocStrings.CommonLabel_Done,
            Value = false,
            Tooltip = LocStrings.TenderEvaluation_Common_ToggleIsEvaluationDone_Tooltip
        };

        public PTRFQPriceArticleInfoResponseViewModel _latestRevision;
        public decimal _targetPrice;
        public double _targetShareTotalBusiness;
        public string _articleNumber;
        public string _warehouse;
        public string _responsible;
        public uint _targetQuantity;
        public string _productionUnit;

        #endregion

        #region Properties

        public PTRFQSingleCompanyResponseListViewModel<PTRFQPriceArticleInfoResponseViewModel, PTRFQPriceArticleInfoResponseRevisionProxy> CurrentSupplierResponses
        {
            get { return _currentSupplierResponses; }
            set { SetProperty(ref _currentSupplierResponses, value); }
        }

        public PTRespondingCompanyViewModel PreviousSupplier
        {
            get { return _previousSupplier; }
            set { SetProperty(ref _previousSupplier, value); }
        }

        public PTRespondingCompanyViewModel CurrentSupplier
        {
            get { return _currentSupplier; }
            set { SetProperty(ref _currentSupplier, value); }
        }

        public PTRespondingCompanyViewModel NextSupplier
        {
            get { return _nextSupplier; }
            set { SetProperty(ref _nextSupplier, value); }
        }

        public PTPriceArticleInfoViewModel PriceArticle
        {
            get { return _priceArticle; }
            set { SetProperty(ref _priceArticle, value); }
        }

        public BoolFieldViewModel IsMarkedAsDone
        {
            get { return _isMarkedAsDone; }
            set { SetProperty(ref _isMarkedAsDone, value); }
        }

        public PTRFQPriceArticleInfoResponseViewModel LatestRevision
        {
            get { return _latestRevision; }
            set { SetProperty(ref _latestRevision, value); }
        }

        /// <summary>
        /// Only applicable companies count: with three responding companies of which one is
        /// applicable, this is false.
        /// </summary>
        public bool HasMultipleSuppliers =>
            _currentProject.RespondingCompanies.Count(c => c.IsApplicable) > 1;

        /// <summary>
        /// Uses the != operator on the current article and the NextPriceArticle resolved by
        /// SetPreviousAndNextPriceArticles, so it is false when that lookup yields the current
        /// article itself.
        /// </summary>
        public bool HasMultiplePriceArticles =>
            _priceArticle != _nextPriceArticle;

        private bool HasPendingChanges
        {
            get
            {
                // With no supplier response list or no latest revision there is nothing to edit or
                // save, so no change is ever reported.
                if (CurrentSupplierResponses == null || LatestRevision == null)
                {
                    return false;
                }

                // Any single differing field makes this true, which enables SaveCommand; text
                // fields are compared with IsTantamount and numeric and boolean fields with !=.
                return NetPrice.Value != LatestRevision.NetPrice
                    || !OrderingPriceUnit.Value.IsTantamount(LatestRevision.OrdPriceUnit)
                    || PlannedDeliveryTime.Value != LatestRevision.PlannedDelivery
                    || !VendorMaterialNumber.Value.IsTantamount(LatestRevision.VendorMaterialNumber)
                    || QuantityConversion.Value != LatestRevision.QuantityConversion
                    || !OrderingUnit.Value.IsTantamount(LatestRevision.OrderingUnit)
                    || !PriceArticleText.Value.IsTantamount(LatestRevision.Text)
                    || !LineItemText.Value.IsTantamount(LatestRevision.LineItemText)
                    || IsMarkedAsDone.Value != LatestRevision.IsEvaluationDone
                    || !FeedbackAndMotivation.Value.IsTantamount(LatestRevision.ResponseToComment)
                    || !InternalNotes.Value.IsTantamount(LatestRevision.InternalNotes);
            }
        }

        public decimal TargetPrice
        {
            get { return _targetPrice; }
            set { SetProperty(ref _targetPrice, value); }
        }

        public double TargetShareTotalBusiness
        {
            get { return _targetShareTotalBusiness; }
            set { SetProperty(ref _targetShareTotalBusiness, value); }
        }

        public string ArticleNumber
        {
            get { return _articleNumber; }
            set { SetProperty(ref _articleNumber, value); }
        }

        public string Warehouse
        {
            get { return _warehouse; }
            set { SetProperty(ref _warehouse, value); }
        }

        public string Responsible
        {
            get { return _responsible; }
            set { SetProperty(ref _responsible, value); }
        }

        public uint TargetQuantity
        {
            get { return _targetQuantity; }
            set { SetProperty(ref _targetQuantity, value); }
        }

        public string ProductionUnit
        {
            get { return _productionUnit; }
            set { SetProperty(ref _productionUnit, value); }
        }

        public PTPriceArticleInfoViewModel PreviousPriceArticle
        {
            get { return _previousPriceArticle; }
            set { SetProperty(ref _previousPriceArticle, value); }
        }

        public PTPriceArticleInfoViewModel NextPriceArticle
        {
            get { return _nextPriceArticle; }
            set { SetProperty(ref _nextPriceArticle, value); }
        }

        #endregion

        #region Fields

        public ObservableCollection<PTRFQResponseRevisionProxy> ResponseRevisions { get; set; } = new ObservableCollection<PTRFQResponseRevisionProxy>();
        public DecimalFieldViewModel NetPrice { get; } = new DecimalFieldViewModel { Label = LocStrings.PriceListTable_Header_Netprice };
        public StringFieldViewModel OrderingPriceUnit { get; } = new StringFieldViewModel { Label = LocStrings.PriceListTable_Header_OrderingPriceUnit_Full };
        public IntFieldViewModel PlannedDeliveryTime { get; } = new IntFieldViewModel { Label = LocStrings.PriceListTable_Header_PlannedDeliveryTime };
        public StringFieldViewModel VendorMaterialNumber { get; } = new StringFieldViewModel { Label = LocStrings.PriceListTable_Header_VendorMaterialNumber_Full };
        public DoubleFieldViewModel QuantityConversion { get; } = new DoubleFieldViewModel { Label = LocStrings.PriceListTable_Header_QuantityConversion_Full };
        public StringFieldViewModel OrderingUnit { get; } = new StringFieldViewModel { Label = LocStrings.PriceListTable_Header_OrderingUnit_Full };
        public StringFieldViewModel PriceArticleText { get; } = new StringFieldViewModel { Label = LocStrings.PriceListTable_Header_Text };
        public StringFieldViewModel LineItemText { get; } = new StringFieldViewModel { Label = LocStrings.PriceListTable_Header_LineItemText };
        public StringFieldViewModel FeedbackAndMotivation { get; } = new StringFieldViewModel { Label = LocStrings.DemandTable_Header_FeedbackMotivation };
        public StringFieldViewModel InternalNotes { get; } = new StringFieldViewModel { Label = LocStrings.TenderEvaluation_Label_InternalNotes };

        #endregion

        #region Commands

        public ICommand GoToSupplierCommand { get; }
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Typed as IPTCommand rather than ICommand because SaveResponse and OnInputPropertyChanged
        /// call OnCanExecuteChanged on it.
        /// </summary>
        public IPTCommand SaveCommand { get; }
        public ICommand GoToPriceArticleCommand { get; }

        #endregion

        #region Constructor
        /// <summary>
        /// The project is passed by ref but only read and stored. If no responding company has
        /// aSelectedCompanyId, CurrentSupplier stays null and the form loads with empty responses
        /// and default values.
        /// </summary>
        public EvaluatePriceArticleItemFormViewModel(
            WindowViewModel aWindowVM,
            ref PTProcurementProjectViewModel aProject, 
            PTPriceArticleInfoViewModel aPriceArticle,
            int aSelectedCompanyId,
            Action aCancelAction)
        {
            RegisterFields(IsMarkedAsDone, NetPrice, OrderingPriceUnit, PlannedDeliveryTime, VendorMaterialNumber, QuantityConversion
                , OrderingUnit, PriceArticleText, LineItemText, FeedbackAndMotivation, InternalNotes);
            _windowViewModel = aWindowVM;
            _currentProject = aProject;
            CurrentSupplier = _currentProject.RespondingCompanies.FirstOrDefault(c => c.PTUniqueID == aSelectedCompanyId);
            // Cancel is routed through the unsaved-changes check, so aCancelAction may run only
            // after the user answers the warning dialog.
            CancelCommand = new RelayCommand(() => CheckPendingChangesBeforeAction(aCancelAction));
            // The can-execute predicate is re-read whenever OnCanExecuteChanged is raised, which
            // happens after each input change and after saving.
            SaveCommand = new RelayCommand(SaveAction, () => HasPendingChanges);
            GoToSupplierCommand = new RelayCommand<PTRespondingCompanyViewModel>(GoToSupplierAction);
            GoToPriceArticleCommand = new RelayCommand<PTPriceArticleInfoViewModel>(GoToPriceArticleAction);
            // Runs last because loading depends on CurrentSupplier and _currentProject being set,
            // and on SaveCommand existing, since input handlers are subscribed here.
            SetPriceArticle(aPriceArticle);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Calls must alternate between true and false. Two true calls in a row would attach the
        /// handler twice, and each change would then notify twice. Removing a handler that was
        /// never attached, as the first load does, has no effect.
        /// </summary>
        private void SetSupplierPropertyChangesActiveStatus(bool shouldActive)
        {
            if (shouldActive)
            {
                NetPrice.PropertyChanged += OnInputPropertyChanged;
                OrderingPriceUnit.PropertyChanged += OnInputPropertyChanged;
                PlannedDeliveryTime.PropertyChanged += OnInputPropertyChanged;
                VendorMaterialNumber.PropertyChanged += OnInputPropertyChanged;
                QuantityConversion.PropertyChanged += OnInputPropertyChanged;
                OrderingUnit.PropertyChanged += OnInputPropertyChanged;
                PriceArticleText.PropertyChanged += OnInputPropertyChanged;
                LineItemText.PropertyChanged += OnInputPropertyChanged;
                FeedbackAndMotivation.PropertyChanged += OnInputPropertyChanged;
                IsMarkedAsDone.PropertyChanged += OnInputPropertyChanged;
                InternalNotes.PropertyChanged += OnInputPropertyChanged;
            }
            else
            {
                NetPrice.PropertyChanged -= OnInputPropertyChanged;
                OrderingPriceUnit.PropertyChanged -= OnInputPropertyChanged;
                PlannedDeliveryTime.PropertyChanged -= OnInputPropertyChanged;
                VendorMaterialNumber.PropertyChanged -= OnInputPropertyChanged;
                QuantityConversion.PropertyChanged -= OnInputPropertyChanged;
                OrderingUnit.PropertyChanged -= OnInputPropertyChanged;
                PriceArticleText.PropertyChanged -= OnInputPropertyChanged;
                LineItemText.PropertyChanged -= OnInputPropertyChanged;
                FeedbackAndMotivation.PropertyChanged -= OnInputPropertyChanged;
                IsMarkedAsDone.PropertyChanged -= OnInputPropertyChanged;
                InternalNotes.PropertyChanged -= OnInputPropertyChanged;
            }
        }

        private void SetPriceArticle(PTPriceArticleInfoViewModel aPriceArticle)
        {
            // Assigned first because SetSuppliers reads _priceArticle.RFQResponses to find the
            // supplier's response list.
            PriceArticle = aPriceArticle;
            SetSuppliers(CurrentSupplier);
            SetPreviousAndNextPriceArticles();
        }

        private void SetSuppliers(PTRespondingCompanyViewModel aCurrentSupplier)
        {
            CurrentSupplier = aCurrentSupplier;
            // The response list is per price article and per supplier, so it is looked up again
            // whenever either of them changes.
            CurrentSupplierResponses = CurrentSupplier == null ? null : _priceArticle.RFQResponses.GetSingleCompanyResponseList(CurrentSupplier.PTUniqueID);
            SetPreviousAndNextSuppliers();
            SetSupplierProperties();
        }

        private void SetPreviousAndNextSuppliers()
        {
            if (CurrentSupplier == null)
            {
                PreviousSupplier = null;
                NextSupplier = null;
                return;
            }

            // Neighbours are chosen only among applicable companies, the same set
            // HasMultipleSuppliers counts.
            var respondingCompanies = _currentProject.RespondingCompanies.Where(c => c.IsApplicable).ToList();
            if (respondingCompanies.Any())
            {
                // If CurrentSupplier is not applicable, IndexOf returns -1, so indices -2 and 0
                // are passed on. At either end of the list the indices can also be -1 or Count,
                // which AtWrappedIndex receives unchanged.
                var currentIndex = respondingCompanies.IndexOf(CurrentSupplier);
                PreviousSupplier = respondingCompanies.AtWrappedIndex(currentIndex - 1);
                NextSupplier = respondingCompanies.AtWrappedIndex(currentIndex + 1);
            }
            else
            {
                PreviousSupplier = null;
                NextSupplier = null;
            }
        }

        private void SetPreviousAndNextPriceArticles()
        {
            // The helper is built on the root view model and walks the project's flat hierarchy to
            // find the price articles before and after the current one.
            var demandHelper = new PTDemandHelper(GetRoot());
            PreviousPriceArticle = demandHelper.GetPreviousItemOfType<PTPriceArticleInfoViewModel>(_currentProject.TenderEvaluationSettings.FlatHierarchyProxy, _priceArticle, true);
            NextPriceArticle = demandHelper.GetNextItemOfType<PTPriceArticleInfoViewModel>(_currentProject.TenderEvaluationSettings.FlatHierarchyProxy, _priceArticle, true);
        }

        private void SetSupplierProperties()
        {
            // Handlers are detached while stored values are loaded into the fields, so loading is
            // not treated as user input; they are attached again at the end.
            SetSupplierPropertyChangesActiveStatus(false);
            LatestRevision = _currentSupplierResponses?.LatestRevision;
            // Without a revision, the numeric fields fall back to 0, the text fields to null and
            // the done flag to false.
            NetPrice.Value = LatestRevision?.NetPrice ?? 0.0M;
            OrderingPriceUnit.Value = LatestRevision?.OrdPriceUnit;
            PlannedDeliveryTime.Value = LatestRevision?.PlannedDelivery ?? 0;
            VendorMaterialNumber.Value = LatestRevision?.VendorMaterialNumber;
            QuantityConversion.Value = LatestRevision?.QuantityConversion ?? 0;
            OrderingUnit.Value = LatestRevision?.OrderingUnit;
            PriceArticleText.Value = LatestRevision?.Text;
            LineItemText.Value = LatestRevision?.LineItemText;
            FeedbackAndMotivation.Value = LatestRevision?.ResponseToComment;
            InternalNotes.Value = LatestRevision?.InternalNotes;
            IsMarkedAsDone.Value = LatestRevision != null && LatestRevision.IsEvaluationDone;
            // The article-level values are display-only; they are not registered fields, so they
            // never count as pending changes and are never saved.
            Responsible = PriceArticle?.PersonResponsible?.FullName ;
            TargetPrice = PriceArticle.TargetPrice;
            TargetShareTotalBusiness = PriceArticle.TargetShareOfTotalBusiness;
            ArticleNumber = PriceArticle.ArticleNumber;
            Warehouse = PriceArticle.Warehouse;
            TargetQuantity = PriceArticle.TargetQuantity;
            ProductionUnit = PriceArticle.ProductionUnit;

            // Refreshed before handlers are reattached, so the whole reload completes before input
            // changes are tracked again.
            SetResponseRevisions();
            SetSupplierPropertyChangesActiveStatus(true);
        }

        /// <summary>
        /// Rebuilds the bindable collection in place instead of replacing it. The entry at index 0
        /// is skipped: with three revisions, the entries at indices 1 and 2 are added, and with one
        /// or none the collection stays empty.
        /// </summary>
        private void SetResponseRevisions()
        {
            ResponseRevisions.Clear();
            if (_currentSupplierResponses == null)
            {
                return;
            }
            for(int i = 1; i < _currentSupplierResponses.ResponseRevisions.Count; i++)
            {
                ResponseRevisions.Add(_currentSupplierResponses.ResponseRevisions[i]);   
            }
        }

        /// <summary>
        /// Switching supplier reloads every field from that supplier's latest revision, so it waits
        /// for the unsaved-changes check.
        /// </summary>
        private void GoToSupplierAction(PTRespondingCompanyViewModel aSupplier)
        {
            CheckPendingChangesBeforeAction(() => {
                SetSuppliers(aSupplier);
            });
        }

        /// <summary>
        /// With no pending changes the action runs at once. Otherwise a warning dialog offers three
        /// choices. Save and continue writes the fields into LatestRevision before the action; for
        /// the navigation actions this order matters, because the reload would otherwise overwrite
        /// the edits. Continue without saving runs the action and drops the edits. Cancel only
        /// closes the dialog. Each button removes the dialog from the window's dialog list itself.
        /// </summary>
        private void CheckPendingChangesBeforeAction(Action anAction)
        {
            if (!HasPendingChanges)
            {
                anAction?.Invoke();
            }
            else
            {
                var warningViewModel = new WarningDialogViewModel
                {
                    Title = LocStrings.Warning_UnsavedChanges_Title,
                    Message = LocStrings.Warning_UnsavedEvaluation_Message
                };
                warningViewModel.AddButtons(new ButtonCommandModel(LocStrings.UnsavedChanges_Button_SaveContinue, new RelayCommand(() => {
                    SaveResponse();
                    anAction?.Invoke();
                    _windowViewModel.Dialogs.Remove(warningViewModel);
                })), new ButtonCommandModel(LocStrings.UnsavedChanges_Button_ContinueWithoutSaving, new RelayCommand(() => {
                    anAction?.Invoke();
                    _windowViewModel.Dialogs.Remove(warningViewModel);
                })), new ButtonCommandModel(LocStrings.CommonButton_Cancel, new RelayCommand(() => {
                    _windowViewModel.Dialogs.Remove(warningViewModel);
                })));
                // The method returns right after showing the dialog; the action runs later, from a
                // button command.
                _windowViewModel.Dialogs.Add(warningViewModel);
            }
        }

        /// <summary>
        /// Changing the price article keeps the current supplier and reloads that supplier's
        /// response for the new article.
        /// </summary>
        private void GoToPriceArticleAction(PTPriceArticleInfoViewModel aPriceArticle)
        {
            CheckPendingChangesBeforeAction(() => {
                SetPriceArticle(aPriceArticle);
            });
        }

        private void SaveAction()
        {
            SaveResponse();
        }

        /// <summary>
        /// Writes every field back into the existing revision object rather than creating a new
        /// revision. LatestRevision is not null whenever this runs. SaveCommand can execute only
        /// while HasPendingChanges is true, and save-and-continue is offered only then, and
        /// HasPendingChanges is false without a revision.
        /// </summary>
        private void SaveResponse()
        {
            LatestRevision.NetPrice = NetPrice.Value;
            LatestRevision.OrdPriceUnit = OrderingPriceUnit.Value;
            LatestRevision.PlannedDelivery = PlannedDeliveryTime.Value;
            LatestRevision.VendorMaterialNumber = VendorMaterialNumber.Value;
            LatestRevision.QuantityConversion = QuantityConversion.Value;
            LatestRevision.OrderingUnit = OrderingUnit.Value;
            LatestRevision.Text = PriceArticleText.Value;
            LatestRevision.LineItemText = LineItemText.Value;
            LatestRevision.ResponseToComment = FeedbackAndMotivation.Value;
            LatestRevision.InternalNotes = InternalNotes.Value;
            LatestRevision.IsEvaluationDone = IsMarkedAsDone.Value;
            // After the write-back the fields match the revision, so listeners re-read
            // HasPendingChanges and the save command disables itself.
            NotifyPropertyChanged(nameof(HasPendingChanges));
            SaveCommand.OnCanExecuteChanged();

        }

        /// <summary>
        /// Fires for any property change on any watched field, not only its value, and simply has
        /// listeners re-evaluate HasPendingChanges and the save command.
        /// </summary>
        private void OnInputPropertyChanged(object aSender, System.ComponentModel.PropertyChangedEventArgs someArgs)
        {
            NotifyPropertyChanged(nameof(HasPendingChanges));
            SaveCommand.OnCanExecuteChanged();
        }
        #endregion

    }
}
