/*
 * Sheet coordinates and sizes for a two-column compliance export, with Comply at 0 and DoNotComply
 * at 1, the header at row 1 and items from row 2.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.Demands;

public static class SupplierComplianceStatusResultsExporterConstants
{
    public const short FirstItemRowIndex = 2;

    public static class HeaderRow
    {
        public const int Index = 1;
        public const int Height = 30;
    }

    public static class ColumnIndex
    {
        public const int Comply = 0;
        public const int DoNotComply = 1;
        public const int FirstColumn = Comply;
        public const int LastColumn = DoNotComply;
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
        /// ColSplit is 0 because FirstColumn is the Comply index; the row split 1 + 1 = 2 matches
        /// FirstItemRowIndex.
        /// </summary>
        public const int ColSplit = ColumnIndex.FirstColumn;
        public const int RowSplit = HeaderRow.Index + 1;
    }

    public static class AutoFilterRange
    {
        /// <summary>
        /// The filter covers the header row only, across columns 0 to 1.
        /// </summary>
        public const int FirstRowIndex = HeaderRow.Index;
        public const int LastRowIndex = HeaderRow.Index;
        public const int FirstColumnIndex = ColumnIndex.FirstColumn;
        public const int LastColumnIndex = ColumnIndex.LastColumn;
    }
}
