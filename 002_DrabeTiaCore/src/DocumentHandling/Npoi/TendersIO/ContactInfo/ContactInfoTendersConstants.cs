/*
 * Holds the fixed values used when laying out and checking the contact-information instruction
 * fields of a tender sheet. GetColumnWidthByColumnIndex returns a width for a column index by
 * matching it against TenderContactInfoColumns values. SupplierPositionContactInfoInstructionRows
 * groups the instruction rows of one supplier position. Its two presets tie SupplierContact to the
 * bid-manager rows and AuthorizedSupplier to the contract-signee rows.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.ContactInfo
{
    /// <summary>
    /// The one and only place to change hard values for checking instruction fields.
    /// Use this whereever using instruction fields.
    /// </summary>
    internal class ContactInfoTendersConstants
    {
        /// <summary>
        /// The shared width for the name and title columns of both contacts, wider than the
        /// default.
        /// </summary>
        public const int ContactInfoColumnWidth = 7680;
        public const int DefaultColumnWidth = 2048;
        public const int EmptyInfoColumnWidth = 4096;

        /// <summary>
        /// Casts each enum member to int, so the result depends on the enum's numeric values. Any
        /// index that matches none of the five cases, including negative ones, falls through to
        /// DefaultColumnWidth.
        /// </summary>
        public static int GetColumnWidthByColumnIndex(in int anIndex)
        {
            return anIndex switch
            {
                (int)TenderContactInfoColumns.BidManagerFullName => ContactInfoColumnWidth,
                (int)TenderContactInfoColumns.BidManagerTitleOrPosition => ContactInfoColumnWidth,
                (int)TenderContactInfoColumns.EmptyInformation => EmptyInfoColumnWidth,
                (int)TenderContactInfoColumns.ContractSigneeFullName => ContactInfoColumnWidth,
                (int)TenderContactInfoColumns.ContractSigneeTitleOrPosition => ContactInfoColumnWidth,
                _ => DefaultColumnWidth
            };
        }
    }

    /// <summary>
    /// Holds one instruction row per contact field. Callers pick a whole set through the supplier
    /// position and do not need to name each bid-manager or contract-signee row.
    /// </summary>
    internal struct SupplierPositionContactInfoInstructionRows
    {
        public SupplierPosition SupplierPosition;
        public ContactInfoInstructionRows FullName;
        public ContactInfoInstructionRows TitleOrPosition;
        public ContactInfoInstructionRows PhoneNumber;
        public ContactInfoInstructionRows Email;
        public ContactInfoInstructionRows Address1;
        public ContactInfoInstructionRows Address2;
        public ContactInfoInstructionRows ZipCode;
        public ContactInfoInstructionRows City;
        public ContactInfoInstructionRows Country;

        /// <summary>
        /// Both presets are static readonly instances of a struct with public fields. A caller that
        /// assigns one to a local gets its own copy to change.
        /// </summary>
        public static readonly SupplierPositionContactInfoInstructionRows SupplierContact =
            new SupplierPositionContactInfoInstructionRows()
            {
                SupplierPosition = SupplierPosition.SupplierContact,
                FullName = ContactInfoInstructionRows.BidManagerFullName,
                TitleOrPosition = ContactInfoInstructionRows.BidManagerTitleOrPosition,
                PhoneNumber = ContactInfoInstructionRows.BidManagerPhoneNumber,
                Email = ContactInfoInstructionRows.BidManagerEmail,
                Address1 = ContactInfoInstructionRows.BidManagerAddress1,
                Address2 = ContactInfoInstructionRows.BidManagerAddress2,
                ZipCode = ContactInfoInstructionRows.BidManagerZipCode,
                City = ContactInfoInstructionRows.BidManagerCity,
                Country = ContactInfoInstructionRows.BidManagerCountry
            };
        /// <summary>
        /// Same field layout as SupplierContact, but each field points at the matching
        /// ContractSignee row.
        /// </summary>
        public static readonly SupplierPositionContactInfoInstructionRows AuthorizedSupplier =
            new SupplierPositionContactInfoInstructionRows()
            {
                SupplierPosition = SupplierPosition.AuthorizedSupplier,
                FullName = ContactInfoInstructionRows.ContractSigneeFullName,
                TitleOrPosition = ContactInfoInstructionRows.ContractSigneeTitleOrPosition,
                PhoneNumber = ContactInfoInstructionRows.ContractSigneePhoneNumber,
                Email = ContactInfoInstructionRows.ContractSigneeEmail,
                Address1 = ContactInfoInstructionRows.ContractSigneeAddress1,
                Address2 = ContactInfoInstructionRows.ContractSigneeAddress2,
                ZipCode = ContactInfoInstructionRows.ContractSigneeZipCode,
                City = ContactInfoInstructionRows.ContractSigneeCity,
                Country = ContactInfoInstructionRows.ContractSigneeCountry
            };
    }
}
