/*
 * Fixed sheet coordinates and sizes for exporting demand results. There is one header row at index
 * 1, data starts at index 2, and three fixed columns come before the first supplier column. The
 * freeze-pane and filter values are derived from the header and column indexes, so changing either
 * moves them too.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.Demands;

public static class DemandResultsExporterConstants
{
    public const short FirstDemandRowIndex = 2;

    public static class HeaderRow
    {
        public const int Index = 1;
        public const int Height = 30;
    }

    public static class ColumnIndex
    {
        public const int Section = 0;
        public const int Demand = 1;
        public const int TypeOrImportance = 2;
        public const int FirstSupplier = 3;
    }

    public static class ColumnWidth
    {
        public const int Small = 3000;
        public const int Medium = 6000;
        public const int Large = 8000;
        public const int XLarge = 16000;
    }

    public static class FreezePaneRange
    {
        public const int ColSplit = ColumnIndex.FirstSupplier;
        /// <summary>
        /// The row value is 1 + 1 = 2, the same index as FirstDemandRowIndex, so the split falls
        /// just above the first demand row.
        /// </summary>
        public const int RowSplit = HeaderRow.Index + 1;
        public const int LeftMostColumn = ColumnIndex.FirstSupplier;
        public const int TopRow = HeaderRow.Index + 1;
    }

    public static class AutoFilterRange
    {
        public const int FirstRowIndex = HeaderRow.Index;
        /// <summary>
        /// The filter covers the single header row, and only its first column is fixed here.
        /// </summary>
        public const int LastRowIndex = HeaderRow.Index;
        public const int FirstColumnIndex = ColumnIndex.Section;
    }
}
