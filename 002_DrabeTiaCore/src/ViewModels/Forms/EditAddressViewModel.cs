using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;
using System.ComponentModel;

namespace DrabeTia.Core.ViewModels.Forms
{
  /// <summary>
  /// Specialized form for editing <see cref="PTAddressViewModel"/> objects.
  /// </summary>
  public sealed class EditAddressViewModel : FormViewModel
  {
    /// <summary>
    /// The source stays untouched until ApplyValuesToSource is called; Cancel simply drops this
    /// form.
    /// </summary>
    private readonly PTAddressViewModel _address;

    /// <summary>
    /// Identifies whether the values of the components in this instance differ from the model which was used to initialize this instance.
    /// </summary>
    public bool HasPendingChanges => !Address1.Value.IsTantamount(_address.Address1) || !Address2.Value.IsTantamount(_address.Address2) || !ZipCode.Value.IsTantamount(_address.ZipCode) || !City.Value.IsTantamount(_address.City) || !Country.Value.IsTantamount(_address.Country);

    public StringFieldViewModel Address1 { get; } = new StringFieldViewModel { Label = LocStrings.ContactInfo_Label_Address1 };

    public StringFieldViewModel Address2 { get; } = new StringFieldViewModel { Label = LocStrings.ContactInfo_Label_Address2 };

    public StringFieldViewModel ZipCode { get; } = new StringFieldViewModel { Label = LocStrings.CommonLabel_ZipCode };

    public StringFieldViewModel City { get; } = new StringFieldViewModel { Label = LocStrings.ContactInfo_Label_City };

    public StringFieldViewModel Country { get; } = new StringFieldViewModel { Label = LocStrings.ContactInfo_Label_Country };

    /// <summary>
    /// Initializes a new instance of the <see cref="EditAddressViewModel"/> class.
    /// </summary>
    /// <param name="anAddress">An <see cref="PTAddressViewModel"/> used for initializing this instance.</param>
    public EditAddressViewModel(PTAddressViewModel anAddress) : base()
    {
      _address = anAddress;
      // Fields are filled before the listeners are attached, so the initial copy raises no change
      // notifications through this form.
      Address1.Value = anAddress.Address1;
      Address2.Value = anAddress.Address2;
      ZipCode.Value = anAddress.ZipCode;
      City.Value = anAddress.City;
      Country.Value = anAddress.Country;
      AddPropertyChangedListeners();
    }

    /// <summary>
    /// Applies the contents of this instance to the <see cref="PTAddressViewModel"/> that was used to initialize this instance.
    /// </summary>
    public void ApplyValuesToSource()
    {
      _address.Address1 = Address1.Value;
      _address.Address2 = Address2.Value;
      _address.ZipCode = ZipCode.Value;
      _address.City = City.Value;
      _address.Country = Country.Value;
    }

    private void AddPropertyChangedListeners()
    {
      Address1.PropertyChanged += OnInputPropertyChanged;
      Address2.PropertyChanged += OnInputPropertyChanged;
      ZipCode.PropertyChanged += OnInputPropertyChanged;
      City.PropertyChanged += OnInputPropertyChanged;
      Country.PropertyChanged += OnInputPropertyChanged;
    }

    private void OnInputPropertyChanged(object aSender, PropertyChangedEventArgs someArgs)
    {
      // Maps a sender field to the form property of the same name, so bindings on Address1 and the
      // others are refreshed.
      string GetPropertyName()
      {
        if (aSender == Address1) return nameof(Address1);
        if (aSender == Address2) return nameof(Address2);
        if (aSender == ZipCode) return nameof(ZipCode);
        if (aSender == City) return nameof(City);
        if (aSender == Country) return nameof(Country);

        // Only the five registered fields send here; any other sender throws.
        throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_UnhandledCase);
      }

      NotifyPropertyChanged(GetPropertyName());
    }
  }
}
