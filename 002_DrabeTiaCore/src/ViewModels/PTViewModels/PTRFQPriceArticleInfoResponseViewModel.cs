/*
 * Extends the generic RFQ response view model for price-and-article responses, exposing figures
 * such as net price, weight and figure of merit, plus vendor ordering texts. Assigning Response
 * also stores a typed reference to the same model, and every forwarder reads and writes through
 * that reference. Setters change the model only when the new value differs (strings via
 * IsTantamount, other types via !=), then raise a notification under the view-model property name
 * and call InvalidateSaveState.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels;

public class PTRFQPriceArticleInfoResponseViewModel : PTRFQResponseViewModel
{
    #region Fields
    // base class fields excluded
    private PTRFQPriceArticleInfoResponseModel _priceItemResponse;
    #endregion // Fields

    #region View-Model Property Forwarders
    #region Figures
    public double FigureOfMerit
    {
        // Like every forwarder here, the getter dereferences _priceItemResponse, so Response must
        // be assigned a price model before any forwarder is read.
        get => _priceItemResponse.FigureOfMerit;
        set
        {
            if (_priceItemResponse.FigureOfMerit != value)
            {
                _priceItemResponse.FigureOfMerit = value;
                NotifyPropertyChanged(nameof(FigureOfMerit));
                InvalidateSaveState();
            }
        }
    }

    public decimal? NetPrice
    {
        get => _priceItemResponse.NetPrice;
        set
        {
            if (_priceItemResponse.NetPrice != value)
            {
                _priceItemResponse.NetPrice = value;
                NotifyPropertyChanged(nameof(NetPrice));
                InvalidateSaveState();
            }
        }
    }

    public double Weight
    {
        get => _priceItemResponse.Weight;
        set
        {
            if (_priceItemResponse.Weight != value)
            {
                _priceItemResponse.Weight = value;
                NotifyPropertyChanged(nameof(Weight));
                InvalidateSaveState();
            }
        }
    }
    #endregion // Figures

    #region Texts

    public override PTRFQResponseModel Response
    {
        get => base.Response;
        set
        {
            // Comparing with the current Response means that reassigning the same model does not
            // repeat the cast or the base setter's full notification.
            if (Response == value) return;

            // The typed reference is set before base.Response because the base setter announces a
            // change of all properties, and bound forwarders then read _priceItemResponse at once;
            // in the other order they would still see the previous model. A value that is not a
            // PTRFQPriceArticleInfoResponseModel makes this cast throw.
            _priceItemResponse = (PTRFQPriceArticleInfoResponseModel)value;
            base.Response = value;
        }
    }

    public string VendorMaterialNumber
    {
        get => _priceItemResponse.VendorMaterialNumber;
        set
        {
            if (!_priceItemResponse.VendorMaterialNumber.IsTantamount(value))
            {
                _priceItemResponse.VendorMaterialNumber = value;
                NotifyPropertyChanged(nameof(VendorMaterialNumber));
                InvalidateSaveState();
            }
        }
    }

    public string OrdPriceUnit
    {
        get => _priceItemResponse.OrderingPriceUnit;
        set
        {
            if (!_priceItemResponse.OrderingPriceUnit.IsTantamount(value))
            {
                // The model field is OrderingPriceUnit, but the notification uses the view-model
                // name OrdPriceUnit, which is the name bindings listen for.
                _priceItemResponse.OrderingPriceUnit = value;
                NotifyPropertyChanged(nameof(OrdPriceUnit));
                InvalidateSaveState();
            }
        }
    }

    public int PlannedDelivery
    {
        get => _priceItemResponse.PlannedDelivery;
        set
        {
            if (_priceItemResponse.PlannedDelivery != value)
            {
                _priceItemResponse.PlannedDelivery = value;
                NotifyPropertyChanged(nameof(PlannedDelivery));
                InvalidateSaveState();
            }
        }
    }

    public double QuantityConversion
    {
        get => _priceItemResponse.QuantityConversion;
        set
        {
            if (_priceItemResponse.QuantityConversion != value)
            {
                _priceItemResponse.QuantityConversion = value;
                NotifyPropertyChanged(nameof(QuantityConversion));
                InvalidateSaveState();
            }
        }
    }

    public string OrderingUnit
    {
        get => _priceItemResponse.OrderingUnit;
        set
        {
            if (!_priceItemResponse.OrderingUnit.IsTantamount(value))
            {
                _priceItemResponse.OrderingUnit = value;
                NotifyPropertyChanged(nameof(OrderingUnit));
                InvalidateSaveState();
            }
        }
    }

    public string Text
    {
        get => _priceItemResponse.Text;
        set
        {
            if (!_priceItemResponse.Text.IsTantamount(value))
            {
                _priceItemResponse.Text = value;
                NotifyPropertyChanged(nameof(Text));
                InvalidateSaveState();
            }
        }
    }

    public string LineItemText
    {
        get => _priceItemResponse.LineItemText;
        set
        {
            if (!_priceItemResponse.LineItemText.IsTantamount(value))
            {
                _priceItemResponse.LineItemText = value;
                NotifyPropertyChanged(nameof(LineItemText));
                InvalidateSaveState();
            }
        }
    }

    #endregion // Texts
    #endregion // View-Model Property Forwarders
}
