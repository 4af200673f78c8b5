/*
 * Zero-based column positions for the raw price list export, one value per exported field from 0
 * to 44. The order is purchaser info, the supplier's company identifiers, bid manager and contract
 * signee contact fields, then article and pricing data.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.RawPriceLists;

internal enum RawPriceListsExportColumns
{
    /// <summary>
    /// Both members share 0, so the top header text and the title go to the same first column;
    /// Enum.ToString and Enum.GetName on 0 may return either name.
    /// </summary>
    DocumentPoweredByProTenderColumn = 0,
    DocumentTitleColumn = 0,

    //Purchaser info
    ProjectNameColumn = 1,
    PriceListWeightColumn = 2,
    CurrencyColumn = 3,
    PurchaserNameColumn = 4,

    //Meta info
    CompanyNameColumn = 5,
    VatNumberColumn = 6,
    CompanyRegNumberColumn = 7,
    DunsNumberColumn = 8,

    //Excel column names      
    BidManagerFullNameColumn = 9,
    BidManagerTitlePositionColumn = 10,
    BidManagerPhoneNumberColumn = 11,
    BidManagerEmailColumn = 12,
    BidManagerAddress1Column = 13,
    BidManagerAddress2Column = 14,
    BidManagerZipCodeColumn = 15,
    BidManagerCityColumn = 16,
    BidManagerCountryColumn = 17,

    ContractSigneeFullNameColumn = 18,
    ContractSigneeTitlePositionColumn = 19,
    ContractSigneePhoneNumberColumn = 20,
    ContractSigneeEmailColumn = 21,
    ContractSigneeAddress1Column = 22,
    ContractSigneeAddress2Column = 23,
    ContractSigneeZipCodeColumn = 24,
    ContractSigneeCityColumn = 25,
    ContractSigneeCountryColumn = 26,

    /// <summary>
    /// Article and pricing columns run from 27 to 44 without gaps.
    /// </summary>
    ArticleNumberColumn = 27,
    DescriptionColumn = 28,
    TargetShareOfTotalBusinessColumn = 29,
    TargetQuantityColumn = 30,
    QuantityConvColumn = 31,
    OrdUnitColumn = 32,
    ProductionUnitColumn = 33,
    WarehouseColumn = 34,
    TargetPriceColumn = 35,
    TextColumn = 36,
    LineItemTextColumn = 37,
    VendorMaterialNumberColumn = 38,
    OrdPriceUnitColumn = 39,
    NetPriceColumn = 40,
    PlannedDeliveryTimeColumn = 41,
    FigureOfMeritColumn = 42,
    NormalizationColumn = 43,
    EvaluationColumn = 44
}
