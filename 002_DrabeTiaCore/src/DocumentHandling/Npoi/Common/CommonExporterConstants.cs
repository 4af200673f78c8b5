/*
 * Collects the limits, sheet positions, colours, widths and font settings that the NPOI Excel
 * exporters share. Row and cell positions are zero-based indices, grouped with the name of an
 * embedded template workbook.
 */
using DrabeTia.Core.Helpers;
using System.Drawing;
using static DrabeTia.Core.Helpers.AssertHelpers;
using NpoiColors = NPOI.HSSF.Util.HSSFColor;
using NpoiIndexedColors = NPOI.SS.UserModel.IndexedColors;

namespace DrabeTia.Core.DocumentHandling.Npoi.Common
{
    /// <summary>
    /// Constants to keep uniformity across Npoi exporters
    /// </summary>
    public static class CommonExporterConstants
    {
        //https://support.office.com/en-us/article/excel-specifications-and-limits-1672b34d-7043-467e-8e27-269d656771c3
        public const int ExcelColumnIndexMaximumLimit = 0x3FFF; // 16383
        /// <summary>
        /// Indices are zero-based, so 0xFFFFF is the last of 1,048,576 rows, just as 0x3FFF is the
        /// last of 16,384 columns.
        /// </summary>
        public const int ExcelRowIndexMaximumLimit = 0xfffff; // 1048575
        /// <summary>
        /// The largest number of characters Excel keeps in one cell.
        /// </summary>
        public const int MaxCharactersInCell = 32767;

        /// <summary>
        /// Common properties of result summary document
        /// </summary>
        public static class ExcelTableTemplate
        {
            /// <summary>
            /// This is the name of an embedded manifest resource, not a file path.
            /// </summary>
            public const string TemplatePath = "DrabeTia.Core.Resources.Templates.PT_TableTemplates.xlsx";
            public const string TableTemplateSheetName = "TableTemplate";
            public const string IOTemplateSheetName = "IOTemplate";
            /// <summary>
            /// Holds both sheet names in one array. readonly fixes only the reference, so the
            /// elements can still be replaced.
            /// </summary>
            public readonly static string[] TemplateSheetNames = new[] { TableTemplateSheetName, IOTemplateSheetName };
            public const string TableTemplateStyleName = "PT_TableTemplateStyle";
            public const int MaxLengthOfCellString = MaxCharactersInCell;
            public const int MaxAmountOfRows = ExcelRowIndexMaximumLimit;

            /// <summary>
            /// Template layout: configuration at A1, the powered-by mark at B1, the title at B2,
            /// headers from B3 and data rows from B4.
            /// </summary>
            public static class TitleLocation
            {
                public const int RowIndex = 1;
                public const int CellIndex = 1;
            }

            public static class ConfigurationsLocation
            {
                public const int RowIndex = 0;
                public const int CellIndex = 0;
            }

            public static class PoweredByDrabeTiaLocation
            {
                public const int RowIndex = 0;
                public const int CellIndex = 1;
            }

            public static class TableHeadersLocation
            {
                public const int RowIndex = 2;
                public const int FirstCellIndex = 1;
            }

            public static class TableDataLocation
            {
                public const int FirstRowIndex = 3;
                public const int FirstCellIndex = 1;
            }
        }

        public static class PoweredByDrabeTiaCell
        {
            public const short FontSize = 16;
            /// <summary>
            /// This is static readonly rather than const because the index comes from an
            /// IndexedColors instance at run time, which a const cannot hold.
            /// </summary>
            public static readonly short FontColor = NpoiIndexedColors.White.Index;
            public const int RowIndex = 0;
            public const int ColumnIndex = 0;
            public const int RowHeightInPoints = 25;
            public const int FillForegroundColor = 0xA143;
        }

        public static class Colors
        {
            public readonly static Color Black = ColorHelpers.FromRgb(0);
            public readonly static Color LightGrey = ColorHelpers.FromRgb(0xdedede);
            public readonly static Color DarkGreen = ColorHelpers.FromRgb(0xC375);
            public readonly static Color LightGreen = ColorHelpers.FromRgb(0xA9F007);
            public readonly static Color Yellow = ColorHelpers.FromRgb(0xFFE068);
            public readonly static Color Orange = ColorHelpers.FromRgb(0xFAA437);
            public readonly static Color DarkOrange = ColorHelpers.FromRgb(0xFA7533);
            public readonly static Color Red = ColorHelpers.FromRgb(0xFF3429);
        }

        public static class ColumnWidth
        {
            public const int Small = 3000;
            public const int Medium = 4000;
            public const int Large = 8000;
            public const int XLarge = 16000;
        }

        public static class Font
        {
            public const string DefaultFontName = "Franklin Gothic Medium";
            public const short DefaultFontSize = 8;
            /// <summary>
            /// Evaluates to 409.6; 256 is the number of NPOI column-width units per character.
            /// </summary>
            public const float AverageFontWidth = 256 * 1.6f;
            public const int FilterButtonCharacterSize = 2;
        }
    }
}
