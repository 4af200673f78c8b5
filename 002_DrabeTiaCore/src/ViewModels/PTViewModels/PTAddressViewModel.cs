using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels;

/// <summary>
/// ViewModel for a generic address, e.g. seller's or buyer's address
/// </summary>
public class PTAddressViewModel : ViewModelBase
{
    /// <summary>
    /// Data Model holding the DrabeTia address information
    /// </summary>
    private PTAddressModel _address;

    /// <summary>
    /// Data Model holding the DrabeTia address information
    /// </summary>
    public PTAddressModel Address
    {
        get => _address;
        set
        {
            // On a real swap, an empty property name tells bindings to refresh every property,
            // since all the forwarded fields change together.
            if (SetProperty(ref _address, value))
                NotifyPropertyChanged(string.Empty);
        }
    }

    /// <summary>
    /// Address field line #1
    /// </summary>
    public string Address1
    {
        get => _address?.Address1;
        set
        {
            // With a null model the comparison yields null, not false, so the setter silently does
            // nothing.
            if (_address?.Address1.IsTantamount(value) == false)
            {
                _address.Address1 = value;
                NotifyPropertyChanged(nameof(Address1));
                // Each real edit marks the owning document as unsaved.
                InvalidateSaveState();
            }
        }
    }

    /// <summary>
    /// Address field line #2
    /// </summary>
    public string Address2
    {
        get => _address?.Address2;
        set
        {
            if (_address?.Address2.IsTantamount(value) == false)
            {
                _address.Address2 = value;
                NotifyPropertyChanged(nameof(Address2));
                InvalidateSaveState();
            }
        }
    }

    /// <summary>
    /// Zip code of the address
    /// </summary>
    public string ZipCode
    {
        get => _address?.ZipCode;
        set
        {
            if (_address?.ZipCode.IsTantamount(value) == false)
            {
                _address.ZipCode = value;
                NotifyPropertyChanged(nameof(ZipCode));
                InvalidateSaveState();
            }
        }
    }

    /// <summary>
    /// City of address
    /// </summary>
    public string City
    {
        get => _address?.City;
        set
        {
            if (_address?.City.IsTantamount(value) == false)
            {
                _address.City = value;
                NotifyPropertyChanged(nameof(City));
                InvalidateSaveState();
            }
        }
    }

    /// <summary>
    /// Country of the address
    /// </summary>
    public string Country
    {
        get => _address?.Country;
        set
        {
            if (_address?.Country.IsTantamount(value) == false)
            {
                _address.Country = value;
                NotifyPropertyChanged(nameof(Country));
                InvalidateSaveState();
            }
        }
    }

    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="anAddress">Underlying data model</param>
    public PTAddressViewModel(in PTAddressModel anAddress = null)
    {
        // Assigning through the property, not the field, raises the full refresh for the initial
        // model too.
        this.Address = anAddress;
    }
}
