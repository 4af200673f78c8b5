/*
 * Top header at 0, header rows at 1 and 2, price list items from 3.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.PriceLists;

internal enum PriceListExportRows
{
    PTTopHeaderRow = 0,
    FirstHeaderRow = 1,
    SecondHeaderRow = 2,
    FirstDataRow = 3
}
