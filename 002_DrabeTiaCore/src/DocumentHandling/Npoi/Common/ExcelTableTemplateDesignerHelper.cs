using Template = DrabeTia.Core.DocumentHandling.Npoi.Common.CommonExporterConstants.ExcelTableTemplate;

namespace DrabeTia.Core.DocumentHandling.Npoi.Common
{
    /// <summary>
    /// The rows and columns of the table template sheets (PT_TableTemplates.xlsx), zero-based.
    /// </summary>
    internal static class ExcelTableTemplateDesignerHelper
    {
        internal static class RowIndex
        {
            public const int PoweredByDrabeTia = Template.PoweredByDrabeTiaLocation.RowIndex;
            public const int RowTitles = Template.TitleLocation.RowIndex;
            public const int TableHeader = Template.TableHeadersLocation.RowIndex;
            public const int FirstDataRow = Template.TableDataLocation.FirstRowIndex;
        }

        internal static class ColumnIndex
        {
            /// <summary>
            /// The hidden column that holds the sheet's configuration as JSON.
            /// </summary>
            public const int Json = Template.ConfigurationsLocation.CellIndex;
            public const int FirstColumn = Template.TableHeadersLocation.FirstCellIndex;
        }
    }
}
