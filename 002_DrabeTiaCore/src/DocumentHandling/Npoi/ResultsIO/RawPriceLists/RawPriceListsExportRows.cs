/*
 * Two header rows sit at 0 and 1; data starts at row 2.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.RawPriceLists;

internal enum RawPriceListsExportRows
{
    PTTopHeaderRow = 0,
    HeaderRow = 1,

    FirstDataRow = 2
}
