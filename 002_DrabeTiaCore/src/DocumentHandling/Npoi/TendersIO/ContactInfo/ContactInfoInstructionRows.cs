/*
 * Row indexes of the contact information sheet. Rows 0 to 11 hold the top header and the purchaser
 * and tender block, followed by a disclaimer box. Supplier, bid manager and contract signee rows
 * follow, up to the additional-information entry at 43.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.ContactInfo;

internal enum ContactInfoInstructionRows
{
    PTTopHeaderRow = 0,
    EmptyRow = 1,

    ProcurementTitleRow = 2,

    ContactInfoHeaderRow = 3,

    /// <summary>
    /// Rows 4 to 6 each hold a purchaser item and a project item side by side in separate columns.
    /// </summary>
    PurchaserNameAndProjectNameRow = 4,
    PurchaserPhoneNumberAndProjectDate = 5,
    PurchaserEmailAndProjectCurrency = 6,
    PurchaserAddress1 = 7,
    PurchaserAddress2 = 8,
    PurchaserZipCode = 9,
    PurchaserCity = 10,
    PurchaserCountry = 11,

    //Disclaimer

    DisclaimerTitleRow = 8,

    /// <summary>
    /// Starts on row 9, like PurchaserZipCode, and ends at 60, so the box covers 52 rows, reaching
    /// past the last named row 43. The disclaimer shares these rows with purchaser data and sits in
    /// columns 4 and 5 of ContactInfoColumns.
    /// </summary>
    DisclaimerInfoBoxStart = 9,

    DisclaimerInfoBoxEnd = 60,

    //Supplier Info
    EmptyRow2 = 12,
    FillInfo = 13,
    CompanyName = 14,
    CompanyID = 15,
    VatNumber = 16,
    CompanyRegistrationNumber = 17,
    DunsNumber = 18,
    EmptyRow3 = 19,
    BidManager = 20,
    BidManagerFullName = 21,
    BidManagerTitleOrPosition = 22,
    BidManagerPhoneNumber = 23,
    BidManagerEmail = 24,
    BidManagerAddress1 = 25,
    BidManagerAddress2 = 26,
    BidManagerZipCode = 27,
    BidManagerCity = 28,
    BidManagerCountry = 29,
    EmptyRow4 = 30,
    ContractSignee = 31,
    ContractSigneeFullName = 32,
    ContractSigneeTitleOrPosition = 33,
    ContractSigneePhoneNumber = 34,
    ContractSigneeEmail = 35,
    ContractSigneeAddress1 = 36,
    ContractSigneeAddress2 = 37,
    ContractSigneeZipCode = 38,
    ContractSigneeCity = 39,
    ContractSigneeCountry = 40,
    EmptyRow5 = 41,
    AdditionalReqInfo = 42,
    AdditionalReqInfoEntry = 43
}
