/*
 * Sheet coordinates and sizes for exporting functional demand results. The header is at row 1 and
 * supplier data starts at row 2. Section, DemandStatement and TypeOrImportance sit ahead of the
 * first supplier column at 3.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.FunctionalDemands;

public static class FunctionalDemandResultsExporterConstants
{
    public const int FirstSupplierRowIndex = 2;

    public static class HeaderRow
    {
        public const int Index = 1;
        public const int Height = 30;
    }
    public static class ColumnIndex
    {
        public const int Section = 0;
        public const int DemandStatement = 1;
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
        /// <summary>
        /// These values follow the header and column indexes: columns 0 to 2 lie left of index 3,
        /// and the row value 1 + 1 = 2 equals FirstSupplierRowIndex.
        /// </summary>
        public const int ColSplit = ColumnIndex.FirstSupplier;
        public const int RowSplit = HeaderRow.Index + 1;
        public const int LeftMostColumn = ColumnIndex.FirstSupplier;
        public const int TopRow = HeaderRow.Index + 1;
    }

    public static class AutoFilterRange
    {
        public const int FirstRowIndex = HeaderRow.Index;
        public const int LastRowIndex = HeaderRow.Index;
        public const int FirstColumnIndex = ColumnIndex.Section;
    }
}
