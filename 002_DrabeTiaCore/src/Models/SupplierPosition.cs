/*
 * Roles a contact can hold, used when looking up supplier contacts.
 */
namespace DrabeTia.Core.Models;

public enum SupplierPosition
{
    PurchaserContact,
    SupplierContact,
    AuthorizedSupplier
}
