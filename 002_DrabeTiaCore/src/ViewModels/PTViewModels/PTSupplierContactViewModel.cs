/*
 * Wraps a supplier contact model for editing. Each string property reads and writes the model
 * directly, raises its own change notice and marks the save state as stale. A nested address view
 * model is kept pointed at the contact's address. Replacing the contact re-targets that address
 * and signals that every property changed.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public class PTSupplierContactViewModel : ViewModelBase
    {
        private PTSupplierContactModel _supplierContact;

        public PTSupplierContactModel SupplierContact
        {
            get => _supplierContact;

            set
            {
                if (SetProperty(ref _supplierContact, value))
                {
                    // The address view model follows the new contact, and the empty name refreshes
                    // every binding because all the getters read from the contact.
                    Address.Address = _supplierContact?.Address;
                    NotifyPropertyChanged(string.Empty);
                }
            }
        }

        /// <summary>
        /// Without a contact, PurchaserContact is reported as the default.
        /// </summary>
        public SupplierPosition SupplierPosition => SupplierContact?.SupplierPosition ?? SupplierPosition.PurchaserContact;

        public string FullName
        {
            get => SupplierContact?.FullName;

            set
            {
                // With no contact the null-conditional result is null rather than false, so
                // nothing is written. Otherwise the model is updated, notified and marked for
                // saving only when IsTantamount reports a difference. The three setters below
                // follow the same rule.
                if (SupplierContact?.FullName.IsTantamount(value) == false)
                {
                    SupplierContact.FullName = value;
                    NotifyPropertyChanged();
                    InvalidateSaveState();
                }
            }
        }

        public string TitleOrPosition
        {
            get => SupplierContact?.TitleOrPosition;

            set
            {
                if (SupplierContact?.TitleOrPosition.IsTantamount(value) == false)
                {
                    SupplierContact.TitleOrPosition = value;
                    NotifyPropertyChanged();
                    InvalidateSaveState();
                }
            }
        }

        public string PhoneNumber
        {
            get => SupplierContact?.PhoneNumber;

            set
            {
                if (SupplierContact?.PhoneNumber.IsTantamount(value) == false)
                {
                    SupplierContact.PhoneNumber = value;
                    NotifyPropertyChanged();
                    InvalidateSaveState();
                }
            }
        }

        public string Email
        {
            get => SupplierContact?.Email;

            set
            {
                if (SupplierContact?.Email.IsTantamount(value) == false)
                {
                    SupplierContact.Email = value;
                    NotifyPropertyChanged();
                    InvalidateSaveState();
                }
            }
        }

        public PTAddressViewModel Address { get; }

        public PTSupplierContactViewModel(in PTSupplierContactModel aSupplierContact)
        {
            // The address view model must exist before SupplierContact is assigned, because that
            // setter writes Address.Address.
            Address = new PTAddressViewModel(default) { Parent = this };

            SupplierContact = aSupplierContact;
        }
    }
}
