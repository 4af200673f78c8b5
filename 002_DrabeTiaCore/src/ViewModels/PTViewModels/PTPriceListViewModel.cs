/*
 * Presents a price-list document: it wraps a PTPriceListModel, turns each article-info entry of
 * its ListData into a PTPriceArticleInfoViewModel in Items, and exposes commands that open dialogs
 * through FormBuilder or run Excel import and export through ViewModelHelpers. Assigning PriceList
 * rebuilds Items and a meta view model that wraps them. Items added to or removed from Items gain
 * or lose a PropertyChanged handler, so a DCN_IsEvaluationDone change on any item is raised again
 * on this document. Weight, weight type, lock and applicability write straight to the model and
 * notify only when the value actually differs.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public class PTPriceListViewModel : PTExpandableContainerViewModel, IPTDocumentViewModel
    {
        private PTPriceListModel _priceList;
        /// <summary>
        /// Always returns NoValue; it serves as a property name for forwarding evaluation-state
        /// notifications, not as stored data.
        /// </summary>
        public DataChangedNotifier DCN_IsEvaluationDone => DataChangedNotifier.NoValue;

        public ICommand AddPriceListItemCommand { get; }

        public ICommand ExportPriceListCommand { get; }

        public ICommand ImportNewVersionCommand { get; }

        public ICommand EditWeightCommand { get; }

        public ICommand EditDocumentNameCommand { get; }

        public ICommand ToggleIsEvaluationDoneCommand { get; }

        public DateTime CreatedOn => _priceList.CreatedOn;

        public string Title
        {
            get => _priceList.Title;
            set
            {
                _priceList.Title = value;
                InvokePropertyChanged(nameof(Title));
            }
        }

        private IReadOnlyList<PTPriceListMetaListViewModel> _metaViewModelList;
        public IReadOnlyList<PTPriceListMetaListViewModel> MetaViewModelList
        {
            get => _metaViewModelList;
            private set => SetProperty(ref _metaViewModelList, value);
        }
        /// <summary>
        /// Write-only: after any assignment MetaViewModelList holds one element, or is empty for
        /// null, so bindings get a list instead of null.
        /// </summary>
        protected PTPriceListMetaListViewModel MetaViewModel
        {
            set
            {
                if (value != null)
                {
                    MetaViewModelList = new List<PTPriceListMetaListViewModel> { value };
                }
                else
                {
                    MetaViewModelList = new List<PTPriceListMetaListViewModel>();
                }
            }
        }

        public PTPriceListModel PriceList
        {
            get => _priceList;
            set
            {
                // Handlers are detached from the current items before the model is swapped, so old
                // item view models no longer raise DCN_IsEvaluationDone on this document. The
                // setter then clears Items, so only item view models of the new model are shown.
                foreach (PTViewModelBase arcViewModel in Items)
                {
                    arcViewModel.PropertyChanged -= OnItemPropertyChanged;
                }
                // Clear raises a Reset, which OnItemsCollectionChanged does not handle, so the
                // handlers must be detached by hand in the loop above.
                Items.Clear();

                SetProperty(ref _priceList, value);

                // Only PTPriceArticleInfoModel entries become view models; other entries of
                // ListData are skipped, so Items can be shorter than ListData. Each Add reaches
                // the Add case of OnItemsCollectionChanged, which attaches OnItemPropertyChanged.
                foreach (IPTModelBase item in _priceList?.ListData)
                {
                    if (item is PTPriceArticleInfoModel info)
                    {
                        Items.Add(new PTPriceArticleInfoViewModel(info));
                    }
                }
                // Built after Items is filled so the meta view model wraps the complete new item
                // set.
                MetaViewModel = new PTPriceListMetaListViewModel(Items) { Parent = this };
            }
        }

        public double Weight
        {
            get => PriceList.Weight;
            set
            {
                if (PriceList.Weight != value)
                {
                    PriceList.Weight = value;
                    InvokePropertyChanged();
                }
            }
        }

        public EWeightType WeigthType
        {
            get => PriceList.WeightType;
            set
            {
                if (PriceList.WeightType != value)
                {
                    PriceList.WeightType = value;
                    InvokePropertyChanged();
                }
            }
        }

        public bool IsWeightLocked
        {
            get => PriceList.WeightIsLocked;
            set
            {
                if (PriceList.WeightIsLocked != value)
                {
                    PriceList.WeightIsLocked = value;
                    InvokePropertyChanged();
                }
            }
        }

        public bool IsApplicable
        {
            get => PriceList.IsApplicable;
            set
            {
                if (PriceList.IsApplicable != value)
                {
                    PriceList.IsApplicable = value;
                    InvokePropertyChanged();
                }
            }
        }

        public LocString DocumentType => LocStrings.DocumentType_PriceList;

        /// <summary>
        /// PriceList is assigned first so Items and the meta list exist before any command can run.
        /// </summary>
        public PTPriceListViewModel(in PTPriceListModel aPriceList) : base()
        {
            PriceList = aPriceList;

            // The command parameter is the container that receives the new item; after the dialog
            // confirms, the item is added there and the project is marked unsaved. The window view
            // model is cast to PTMainWindowViewModel to reach the current project.
            AddPriceListItemCommand = new RelayCommand<PTContainerViewModel>(aContainerViewModel =>
            {
                PTMainWindowViewModel windowVM = (PTMainWindowViewModel)GetWindowViewModel();
                PTProcurementProject project = windowVM.CurrentProject.Project;
                FormBuilder.CreateEditPriceListItemForm(GetWindowViewModel(),
                    ref project,
                    LocStrings.PriceComponentDialogBox_Header_Add,
                    default,
                    aNewPriceArticleInfoViewModel =>
                    {
                        aContainerViewModel.AddChildNode(aNewPriceArticleInfoViewModel);
                        windowVM.CurrentProject.InvalidateSaveState();
                    });
            });

            ExportPriceListCommand = new RelayCommand(ExportPriceListAction);

            ImportNewVersionCommand = new RelayCommand(ImportNewVersionAction);

            EditWeightCommand = new RelayCommand(OpenEditWeightWindowAction);

            EditDocumentNameCommand = new RelayCommand(OpenEditDocumentNameWindowAction);

            ToggleIsEvaluationDoneCommand = new RelayCommand<PTRespondingCompanyViewModel>(ToggleIsEvaluationDoneAction);
        }
        
        /// <summary>
        /// Sets only the meta list: PriceList and every command stay unassigned, so members that
        /// read PriceList cannot be used on an instance built this way.
        /// </summary>
        public PTPriceListViewModel([NotNull] PTPriceListMetaListViewModel aPriceListMetaListViewModel)
        {
            MetaViewModel = aPriceListMetaListViewModel;
        }

        public override IPTModelBase GetDataModel()
        {
            return PriceList;
        }

        public override IList<IPTModelBase> GetListData()
        {
            return PriceList.ListData;
        }

        public void InvalidateHierarchicalCounters()
        {
            throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
        }

        /// <summary>
        /// The cast relies on Items holding only PTPriceArticleInfoViewModel entries, as the
        /// PriceList setter builds it.
        /// </summary>
        public void DeleteRespondingCompany(int aRespondingCompanyID)
        {
            foreach (PTViewModelBase priceArticleInfoVM in Items)
            {
                ((PTPriceArticleInfoViewModel)priceArticleInfoVM).DeleteRespondingCompany(aRespondingCompanyID);
            }
        }

        /// <summary>
        /// Base handling runs first; only Add and Remove are matched here, so Replace, Move and
        /// Reset leave handlers untouched.
        /// </summary>
        protected override void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
        {
            base.OnItemsCollectionChanged(aSender, anEvent);

            switch (anEvent.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (PTViewModelBase item in anEvent.NewItems)
                    {
                        item.PropertyChanged += OnItemPropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (PTViewModelBase item in anEvent.OldItems)
                    {
                        item.PropertyChanged -= OnItemPropertyChanged;
                    }
                    break;
            }
        }

        private void OnItemPropertyChanged(object aSender, PropertyChangedEventArgs someEventArgs)
        {
            // Other item property changes are ignored; only the evaluation marker is passed up to
            // this document.
            if (someEventArgs.PropertyName == nameof(DCN_IsEvaluationDone))
            {
                InvokePropertyChanged(false, nameof(DCN_IsEvaluationDone));
            }
        }

        private void OpenEditWeightWindowAction()
        {
            // A NaN weight, such as one not yet computed, is shown in the dialog as 0. The dialog
            // calls back SaveLockedWeight on save or UnlockWeight on unlock.
            FormBuilder.CreateEditDocumentWeightForm(GetWindowViewModel(),
                Title,
                LocStrings.Document_DialogBox_EditWeight_Title,
                double.IsNaN(Weight) ? 0 : Weight,
                SaveLockedWeight,
                UnlockWeight);
        }

        /// <summary>
        /// Saving pins the value: the weight becomes UserSet and locked, e.g. entering 25 stores
        /// Weight 25 with IsWeightLocked true.
        /// </summary>
        private void SaveLockedWeight(double aWeight)
        {
            Weight = aWeight;
            WeigthType = EWeightType.UserSet;
            IsWeightLocked = true;
            InvalidateSaveState();
        }

        /// <summary>
        /// Unlocking keeps the current Weight value and only marks it Automatic and unlocked.
        /// </summary>
        private void UnlockWeight()
        {
            WeigthType = EWeightType.Automatic;
            IsWeightLocked = false;
            InvalidateSaveState();
        }

        private void OpenEditDocumentNameWindowAction()
        {
            FormBuilder.CreateEditDocumentNameForm(GetWindowViewModel(),
                this,
                SetTitle);
        }

        private void SetTitle(string aDocumentName)
        {
            Title = aDocumentName;
        }

        /// <summary>
        /// A null company does nothing; otherwise the current flag is read through the helper and
        /// its negation is written back, so each run flips the state.
        /// </summary>
        private void ToggleIsEvaluationDoneAction(PTRespondingCompanyViewModel aRespondingCompany)
        {
            if (aRespondingCompany == null)
            {
                return;
            }

            bool newIsEvaluationDoneValue = !ViewModelHelpers.GetIsEvaluationDone(this, aRespondingCompany);
            ViewModelHelpers.SetIsEvaluationDone(this, aRespondingCompany, newIsEvaluationDoneValue);
        }

        private void ExportPriceListAction()
        {
            IRoot root = GetRoot();
            ContainerIOParameters containerIO = new ContainerIOParameters(root);
            // Export writes an .xlsx file, with an All Files option in the file filter, and uses
            // the user locale from the application settings.
            containerIO.InitExport(DocumentsIOOptions.PriceLists, ".xlsx", "Excel Workbook|*.xlsx|All Files|*.*", LocStrings.Message_Export_Document_PriceList_Message, LocStrings.Error_Export_Document_PriceList_Message);
            ViewModelHelpers.ExportContainerAsync(GetWindowViewModel(), containerIO, root.ApplicationViewModel.AppSettings.UserLocale, this);
        }

        private void ImportNewVersionAction()
        {
            ContainerIOParameters containerIO = new ContainerIOParameters(GetRoot());
            // Unlike export, the import filter offers only .xlsx files.
            containerIO.InitImportNewVersion(".xlsx", "Excel Workbook|*.xlsx");
            ViewModelHelpers.ImportContainerNewVersion(GetWindowViewModel(), containerIO, this);
        }
    }
}
