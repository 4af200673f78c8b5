using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Input;
using DrabeTia.Core.Data;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Proxies;


namespace DrabeTia.Core.ViewModels.PTViewModels
{
    /// <summary>
    /// View model for a price-list article, exposing its fields and per-company price responses.
    /// </summary>
    public class PTPriceArticleInfoViewModel : PTViewModelBase
    {
        private PTPriceArticleInfoModel? _priceArticleInfo;

        public DataChangedNotifier DCN_IsEvaluationDone {
            get { return DataChangedNotifier.NoValue; }
        }

        public ICommand EditCommand { get; }
        public ICommand ToggleIsEvaluationDoneCommand { get; }
        public IPTCommand EvaluateDemandCommand { get; }

        public PTPriceArticleInfoViewModel([NotNull] PTPriceArticleInfoModel? anArticleInfo)
        {
            // Created before PriceArticleInfo is assigned because that setter writes
            // PersonResponsible.Contact.
            PersonResponsible = new PTContactViewModel(null) { Parent = this };
            RFQResponses = new PTRFQPriceResponseListViewModel(anArticleInfo?.RFQResponses) { Parent = this };
            RFQResponses.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnResponsePropertyChanged);

            PriceArticleInfo = anArticleInfo;
            EditCommand = new RelayCommand(() =>
            {
                PTMainWindowViewModel windowVM = (PTMainWindowViewModel)GetWindowViewModel();
                PTProcurementProject proj = windowVM.CurrentProject!.Project;
                // The callback copies the edited values into the existing model so its identity is
                // kept, then marks the project as unsaved.
                FormBuilder.CreateEditPriceListItemForm(GetWindowViewModel(), ref proj, LocStrings.PriceComponentDialogBox_Header_Edit, this, (aNewPriceArticleInfoViewModel) =>
                {
                    UpdateAllProperties(aNewPriceArticleInfoViewModel.PriceArticleInfo!);
                    windowVM.CurrentProject.InvalidateSaveState();
                });
            });
            ToggleIsEvaluationDoneCommand = new RelayCommand<PTRespondingCompanyViewModel>(ToggleIsEvaluationDoneAction);
            EvaluateDemandCommand = new RelayCommand(EvaluateDemandAction);
        }


        /// <summary>
        /// Gets or sets the <see cref="PTPriceArticleInfoModel"/> that will be
        /// represented by this <see cref="PTPriceArticleInfoViewModel"/>.
        /// </summary>
        public PTPriceArticleInfoModel? PriceArticleInfo
        {
            get => _priceArticleInfo;
            set
            {
                if (SetProperty(ref _priceArticleInfo, value))
                {
                    // Temporary fix to update the PersonResponsible object.
                    PersonResponsible.Contact = _priceArticleInfo?.PersonResponsible;
                }
            }
        }
        /// <summary>
        /// Gets or sets the description of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public string? Description
        {
            get => _priceArticleInfo!.Description;
            set
            {
                // Setters here always notify, even when the value is unchanged, and throw if no
                // model is assigned.
                _priceArticleInfo!.Description = value;
                NotifyPropertyChanged(nameof(Description));
            }
        }
        /// <summary>
        /// Gets or sets the article number of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public string? ArticleNumber
        {
            get => _priceArticleInfo!.ArticleNumber;
            set
            {
                _priceArticleInfo!.ArticleNumber = value;
                NotifyPropertyChanged(nameof(ArticleNumber));
            }
        }
        /// <summary>
        /// Gets or sets the material code of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public string? MaterialCode
        {
            get => _priceArticleInfo!.MaterialCode;
            set
            {
                _priceArticleInfo!.MaterialCode = value;
                NotifyPropertyChanged(nameof(MaterialCode));
            }
        }
        /// <summary>
        /// Gets or sets the vendor material number of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public string? VendorMaterialNumber
        {
            get => _priceArticleInfo!.VendorMaterialNumber;
            set
            {
                _priceArticleInfo!.VendorMaterialNumber = value;
                NotifyPropertyChanged(nameof(VendorMaterialNumber));
            }
        }

        /// <summary>
        /// Gets or sets the title of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public string? ShortDescription
        {
            get => _priceArticleInfo!.Title;
            set
            {
                _priceArticleInfo!.Title = value;
                NotifyPropertyChanged(nameof(ShortDescription));
            }
        }
        /// <summary>
        /// Gets or sets the ord price unit of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public string OrdPriceUnit
        {
            get => _priceArticleInfo!.OrdPriceUnit;
            set
            {
                _priceArticleInfo!.OrdPriceUnit = value;
                NotifyPropertyChanged(nameof(OrdPriceUnit));
            }
        }
        /// <summary>
        /// Gets or sets the net-price of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public decimal NetPrice
        {
            get => _priceArticleInfo!.NetPrice;
            set
            {
                _priceArticleInfo!.NetPrice = value;
                NotifyPropertyChanged(nameof(NetPrice));
            }
        }
        /// <summary>
        /// Gets or sets the quantity conversion of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public double QuantityConversion
        {
            get => _priceArticleInfo!.QuantityConversion;
            set
            {
                _priceArticleInfo!.QuantityConversion = value;
                NotifyPropertyChanged(nameof(QuantityConversion));
            }
        }
        /// <summary>
        /// Gets or sets the ordering unit of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public string OrderingUnit
        {
            get => _priceArticleInfo!.OrderingUnit;
            set
            {
                _priceArticleInfo!.OrderingUnit = value;
                NotifyPropertyChanged(nameof(OrderingUnit));
            }
        }
        /// <summary>
        /// Gets or sets when this <see cref="PTPriceArticleInfoModel"/> is planeed to be delivered.
        /// </summary>
        public int PlannedDelivery
        {
            get => _priceArticleInfo!.PlannedDelivery;
            set
            {
                _priceArticleInfo!.PlannedDelivery = value;
                NotifyPropertyChanged(nameof(PlannedDelivery));
            }
        }
        /// <summary>
        /// Gets or sets the <see cref="PTPriceArticleInfoModel"/>'s text.
        /// </summary>
        public string? Text
        {
            // Unlike the other getters, this one tolerates a missing model and returns null.
            get => _priceArticleInfo?.Text;
            set
            {
                _priceArticleInfo!.Text = value;
                NotifyPropertyChanged(nameof(Text));
            }
        }
        /// <summary>
        /// Gets or sets the <see cref="PTPriceArticleInfoModel"/>'s long text.
        /// </summary>
        public string? LineItemText
        {
            get => _priceArticleInfo!.LineItemText;
            set
            {
                _priceArticleInfo!.LineItemText = value;
                NotifyPropertyChanged(nameof(LineItemText));
            }
        }
        /// <summary>
        /// Gets or sets the target quantity of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public uint TargetQuantity
        {
            get => _priceArticleInfo!.TargetQuantity;
            set
            {
                _priceArticleInfo!.TargetQuantity = value;
                NotifyPropertyChanged(nameof(TargetQuantity));
            }
        }
        /// <summary>
        /// Gets or sets a percentage of a customer's total business this <see cref='PTPriceArticleInfoModel'/>
        /// represented. e.g., a <see cref="PTPriceArticleInfoModel"/> with a <see cref="TargetShareOfTotalBusiness"/> of 10.5%
        /// represents 10.5% of a customer's total business.
        /// </summary>
        public double TargetShareOfTotalBusiness
        {
            get => _priceArticleInfo!.TargetShareOfTotalBusiness;
            set
            {
                _priceArticleInfo!.TargetShareOfTotalBusiness = value;
                NotifyPropertyChanged(nameof(TargetShareOfTotalBusiness));
            }
        }
        /// <summary>
        /// Gets or sets the production unit of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public string? ProductionUnit
        {
            get => _priceArticleInfo!.ProductionUnit;
            set
            {
                _priceArticleInfo!.ProductionUnit = value;
                NotifyPropertyChanged(nameof(ProductionUnit));
            }
        }
        /// <summary>
        /// Gets or sets the warehouse to use for this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public string? Warehouse
        {
            get => _priceArticleInfo!.Warehouse;
            set
            {
                _priceArticleInfo!.Warehouse = value;
                NotifyPropertyChanged(nameof(Warehouse));
            }
        }
        /// <summary>
        /// Gets or sets the target price of this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public decimal TargetPrice
        {
            get => _priceArticleInfo!.TargetPrice;
            set
            {
                _priceArticleInfo!.TargetPrice = value;
                NotifyPropertyChanged(nameof(TargetPrice));
            }
        }
        /// <summary>
        /// Gets or sets the <see cref="PTPriceArticleInfoModel"/>'s applicability.
        /// </summary>
        public bool IsApplicable
        {
            get => PriceArticleInfo!.IsApplicable;
            set
            {
                if (PriceArticleInfo!.IsApplicable != value)
                {
                    PriceArticleInfo.IsApplicable = value;
                    NotifyPropertyChanged(nameof(IsApplicable));
                }
            }
        }
        /// <summary>
        /// Gets the person responsible for this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public PTContactViewModel PersonResponsible { get; }
        /// <summary>
        /// Gets the <see cref='PTRFQPriceResponseListViewModel'/> for this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        public PTRFQPriceResponseListViewModel RFQResponses { get; }

        /// <summary>
        /// Obsolete - Delete via <see cref="PTProcurementProjectViewModel.RemoveModel(PTViewModelBase)"/>!
        /// Deletes a responding company by it's PTUniqueId from this <see cref="PTPriceArticleInfoModel"/>.
        /// </summary>
        /// <param name="aRespondingCompanyID">The PTUniqueId of the responding company to delete.</param>
        public void DeleteRespondingCompany(int aRespondingCompanyID)
        {
            RFQResponses.DeleteRespondingCompany(aRespondingCompanyID);
        }

        /// <inheritdoc/>
        public override IPTModelBase GetDataModel()
        {
            return PriceArticleInfo!;
        }

        /// <summary>
        /// Sets all the properties of this <see cref="PTPriceArticleInfoViewModel"/> based
        /// on a <see cref='PTPriceListItemModel'/> object while maintaing the original <see cref="PTUniqueID"/>. Use
        /// this method when you want to update the current data-model.
        /// </summary>
        /// <param name="aPriceListItem"></param>
        /// <exception cref="ArgumentException">When PriceListItem is not instantiated.</exception>
        public void UpdateAllProperties(PTPriceArticleInfoModel aPriceListItem)
        {
            // The update writes into the existing model, so one must already be assigned; the
            // identifier of the current model is therefore kept.
            if (_priceArticleInfo is null) // data-model should have been inserted into project hierarchy by now.
            {
                throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_UpdateOfDataModelNotInProjectHierarchy);
            }
            // ShortDescription (the Title) and IsApplicable are not copied from the source item.
            ArticleNumber = aPriceListItem.ArticleNumber;
            Description = aPriceListItem.Description;
            VendorMaterialNumber = aPriceListItem.VendorMaterialNumber;
            TargetShareOfTotalBusiness = aPriceListItem.TargetShareOfTotalBusiness;
            TargetQuantity = aPriceListItem.TargetQuantity;
            OrdPriceUnit = aPriceListItem.OrdPriceUnit;
            NetPrice = aPriceListItem.NetPrice;
            QuantityConversion = aPriceListItem.QuantityConversion;
            OrderingUnit = aPriceListItem.OrderingUnit;
            ProductionUnit = aPriceListItem.ProductionUnit;
            Warehouse = aPriceListItem.Warehouse;
            PlannedDelivery = aPriceListItem.PlannedDelivery;
            TargetPrice = aPriceListItem.TargetPrice;
            Text = aPriceListItem.Text;
            LineItemText = aPriceListItem.LineItemText;
            // Set on the contact view model directly because PersonResponsible has no setter.
            PersonResponsible.Contact = aPriceListItem.PersonResponsible;
        }

        // Changes 'IsEvaluationDone'
        private void ToggleIsEvaluationDoneAction(PTRespondingCompanyViewModel aRespondingCompany)
        {
            if (aRespondingCompany == null)
            {
                return;
            }

            // Responses for this particular company
            var responseListViewModel = RFQResponses.GetSingleCompanyResponseList(aRespondingCompany.PTUniqueID);
            if (responseListViewModel != null)
            {
                responseListViewModel.IsEvaluationDone = !responseListViewModel.IsEvaluationDone;
            }
        }

        private void OnResponsePropertyChanged(object? aSender, System.ComponentModel.PropertyChangedEventArgs someEventArgs)
        {
            if (someEventArgs.PropertyName == nameof(DCN_IsEvaluationDone))
            {
                // The property selector has changed so signal that 'IsEvaluationDone' has gotten news.
                NotifyPropertyChanged(nameof(DCN_IsEvaluationDone));
            }
        }

        private void EvaluateDemandAction()
        {
            PTProcurementProjectViewModel currentProject = ((PTMainWindowViewModel)(GetWindowViewModel())).CurrentProject!;
            PTRespondingCompanyViewModel? currentSelectedCompany = currentProject.TenderEvaluationSettings.SelectedCompany;

            if (currentSelectedCompany != null)
            {
                FormBuilder.CreateEvaluatePriceArticleItemForm(GetWindowViewModel(), ref currentProject, this, currentSelectedCompany.PTUniqueID);
            }
        }
    }
}
