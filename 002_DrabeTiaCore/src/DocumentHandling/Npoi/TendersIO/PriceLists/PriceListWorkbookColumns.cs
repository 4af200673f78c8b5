/*
 * Column positions for the price list export: 16 data columns from 0 to 15, and header columns
 * with the document title in column 0 and header data from column 1.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.PriceLists;

internal enum PriceListExportColumns
{
    ArticleNumberColumn = 0,
    DescriptionColumn = 1,
    VendorMaterialNumberColumn = 2,
    TargetShareOfTotalBusinessColumn = 3,
    TargetQuantityColumn = 4,
    OrdPriceUnitColumn = 5,
    NetPriceColumn = 6,
    QuantityConvColumn = 7,
    OrdUnitColumn = 8,
    ProductionUnitColumn = 9,
    WarehouseColumn = 10,
    PlannedDeliveryTimeColumn = 11,
    TargetPriceColumn = 12,
    TextColumn = 13,
    LineItemTextColumn = 14,
    EvaluationComment = 15
}

internal enum PricelistExportHeaderColumns
{
    DocumentTitleHeaderColumn = 0,
    FirstDataColumn = 1
}
