/*
 * Edits a supplier contact's name, title, phone, email and address as a buffer. The constructor
 * copies the contact's values into fields, and nothing reaches the contact until
 * ApplyValuesToSource writes them back, including through the nested address form.
 * HasPendingChanges compares each field with the contact's current values. A change in any field
 * or in the address form is raised again as this form's own property change, named after that
 * member.
 */
using System;
using System.ComponentModel;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.ViewModels.Forms;

public sealed class EditSupplierContactViewModel : FormViewModel
{
    private readonly PTSupplierContactViewModel _supplierContact;
    
    public EditAddressViewModel Address { get; }
    /// <summary>
    /// True when any of the four fields is not tantamount to the contact's value or the address
    /// form reports pending changes. The comparison reads the contact each time, not a snapshot.
    /// </summary>
    public bool HasPendingChanges =>
        !FullName.Value.IsTantamount( _supplierContact.FullName ) ||
        !TitleOrPosition.Value.IsTantamount( _supplierContact.TitleOrPosition ) ||
        !PhoneNumber.Value.IsTantamount( _supplierContact.PhoneNumber ) ||
        !Email.Value.IsTantamount( _supplierContact.Email ) ||
        Address.HasPendingChanges;

    public StringFieldViewModel FullName { get; } = new()
    {
        Label = LocStrings.ContactInfo_Label_FullName
    };

    public StringFieldViewModel TitleOrPosition { get; } = new()
    {
        Label = LocStrings.ContactInfo_Label_TitlePosition
    };

    public StringFieldViewModel PhoneNumber { get; } = new()
    {
        Label = LocStrings.ContactInfo_Label_PhoneNr
    };

    public StringFieldViewModel Email { get; } = new()
    {
        Label = LocStrings.ContactInfo_Label_Email
    };
    
    /// <summary>
    /// aSupplierContact must be non-null, since its properties are read immediately.
    /// </summary>
    public EditSupplierContactViewModel( PTSupplierContactViewModel aSupplierContact )
    {
        _supplierContact = aSupplierContact;
        FullName.Value = aSupplierContact.FullName;
        TitleOrPosition.Value = aSupplierContact.TitleOrPosition;
        PhoneNumber.Value = aSupplierContact.PhoneNumber;
        Email.Value = aSupplierContact.Email;
        // The address form gets this form as its parent. Its listener is attached in
        // AddPropertyChangedListeners, which therefore has to run after Address is created.
        Address = new EditAddressViewModel( aSupplierContact.Address ) { Parent = this };
        AddPropertyChangedListeners();
    }

    /// <summary>
    /// Writes the four field values to the contact as they are, then lets the address form apply
    /// its own values.
    /// </summary>
    public void ApplyValuesToSource()
    {
        _supplierContact.FullName = FullName.Value;
        _supplierContact.TitleOrPosition = TitleOrPosition.Value;
        _supplierContact.PhoneNumber = PhoneNumber.Value;
        _supplierContact.Email = Email.Value;
        Address.ApplyValuesToSource();
    }

    private void AddPropertyChangedListeners()
    {
        FullName.PropertyChanged += OnInputPropertyChanged;
        TitleOrPosition.PropertyChanged += OnInputPropertyChanged;
        PhoneNumber.PropertyChanged += OnInputPropertyChanged;
        Email.PropertyChanged += OnInputPropertyChanged;
        Address.PropertyChanged += OnInputPropertyChanged;
    }

    /// <summary>
    /// Maps the sender back to its member name and raises that on this form, so an edit in FullName
    /// raises a change named FullName. The property name inside the incoming arguments is ignored.
    /// </summary>
    private void OnInputPropertyChanged( object aSender, PropertyChangedEventArgs someArgs )
    {
        string GetPropertyName()
        {
            if ( aSender == FullName )
            {
                return nameof( FullName );
            }

            if ( aSender == TitleOrPosition )
            {
                return nameof( TitleOrPosition );
            }

            if ( aSender == PhoneNumber )
            {
                return nameof( PhoneNumber );
            }

            if ( aSender == Email )
            {
                return nameof( Email );
            }

            if ( aSender == Address )
            {
                return nameof( Address );
            }

            // Reached only for a sender other than the five subscribed objects.
            throw AssertHelpers.CreateException<ArgumentException>( this, LocStrings.Exception_UnhandledCase );
        }

        NotifyPropertyChanged( GetPropertyName() );
    }
}
