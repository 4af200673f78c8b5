/*
 * Sheet coordinates and sizes for exporting price list results, with ArticleNr and Description as
 * the two fixed columns ahead of supplier data from column 2.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.PriceLists;

public static class PriceListResultsExporterConstants
{
    public const int FirstSupplierRowIndex = 2;

    public static class HeaderRow
    {
        public const int Index = 1;
        public const int Height = 30;
    }   

    public static class ColumnIndex
    {
        public const int ArticleNr = 0;
        public const int Description = 1;
        public const int FirstSupplier = 2;
    }

    public static class ColumnWidth
    {
        public const int Small = 3000;
        public const int Medium = 4000;
        public const int Large = 8000;
        public const int XLarge = 16000;
    }

    public static class FreezePaneRange
    {
        /// <summary>
        /// Derived from the indexes: the column split is 2, and the row split 1 + 1 = 2 matches
        /// FirstSupplierRowIndex.
        /// </summary>
        public const int ColSplit = ColumnIndex.FirstSupplier;
        public const int RowSplit = HeaderRow.Index + 1;
        public const int LeftMostColumn = ColumnIndex.FirstSupplier;
        public const int TopRow = HeaderRow.Index + 1;
    }

    public static class AutoFilterRange
    {
        /// <summary>
        /// The filter spans the header row alone.
        /// </summary>
        public const int FirstRowIndex = HeaderRow.Index;
        public const int LastRowIndex = HeaderRow.Index;
        public const int FirstColumnIndex = ColumnIndex.ArticleNr;
    }

}
