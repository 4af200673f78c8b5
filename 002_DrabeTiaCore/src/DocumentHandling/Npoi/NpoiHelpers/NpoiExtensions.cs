/*
 * Adds extension helpers for NPOI rows, cells, sheets and workbooks: emptiness checks, sheet
 * creation with sanitized names, styled cell creation with typed values, row lookup that creates
 * missing rows, and borders around a merged region. The row emptiness check relies on the cell
 * check. That check throws through the global Root.Instance exception factory for cell types it
 * does not classify.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers
{
    public static class NpoiExtensions
    {
        /// <summary>
        /// The bound is exclusive, so IsEmpty(row, 3) inspects cells 0, 1 and 2, and a bound of 0
        /// returns true. Cells that do not exist count as empty.
        /// </summary>
        public static bool IsEmpty(this IRow aRow, int aLastCellIndex)
        {
            for (int i = 0; i < aLastCellIndex; i++)
            {
                ICell cell = aRow.GetCell(i);
                
                if (cell != null && !cell.IsEmpty())
                {
                    return false;
                }
            }
            
            return true;
        }

        /// <summary>
        /// Whitespace-only text counts as empty, but formula cells never do, even when they
        /// evaluate to "".
        /// </summary>
        public static bool IsEmpty(this ICell aCell)
        {
            switch (aCell.CellType)
            {
                case CellType.Blank:
                    return true;
                case CellType.String:
                    return string.IsNullOrWhiteSpace(aCell.StringCellValue);
                case CellType.Numeric:
                case CellType.Boolean:
                case CellType.Formula:
                case CellType.Error:
                    return false;
                default:
                    throw Root.Instance.ExceptionFactory.CreateException<System.NotImplementedException>(Localization.LocStrings.Exception_NotImplemented);
            }
        }
        
        /// <summary>
        /// WorkbookUtil.CreateSafeSheetName replaces characters Excel forbids in sheet names and
        /// shortens the name to Excel's 31-character limit.
        /// </summary>
        public static ISheet CreateSheetSafe(this IWorkbook aBook, string aSheetName)
        {
            return aBook.CreateSheet(WorkbookUtil.CreateSafeSheetName(aSheetName));
        }
        
        public static ICell CreateCell(this IRow aRow, int aCellIndex, ICellStyle aCellStyle)
        {
            ICell cell = aRow.CreateCell(aCellIndex);
            cell.CellStyle = aCellStyle;
            return cell;
        }

        /// <summary>
        /// Strings are written as text; every other value as a number. A null value leaves the
        /// cell blank.
        /// </summary>
        public static ICell CreateCell<T>(this IRow aRow, int aCellIndex, T aValue, ICellStyle aCellStyle)
        {
            // Goes through the style overload above, so the style is applied even when the value
            // leaves the cell blank.
            ICell cell = aRow.CreateCell(aCellIndex, aCellStyle);
            switch (aValue)
            {
                case null:
                    break;
                case string text:
                    cell.SetCellValue(text);
                    break;
                default:
                    cell.SetCellValue(System.Convert.ToDouble(aValue, System.Globalization.CultureInfo.InvariantCulture));
                    break;
            }

            return cell;
        }

        /// <summary>
        /// Reusing an existing row keeps the cells already written to it.
        /// </summary>
        public static IRow GetOrCreateRow(this ISheet aSheet, int aRowNo)
        {
            IRow row = aSheet.GetRow(aRowNo);
            if (row == null)
            {
                row = aSheet.CreateRow(aRowNo);
            }

            return row;
        }

        /// <summary>
        /// Not an extension method, so it is called as NpoiExtensions.SetBordersToMergedCells. It
        /// draws the given style, thick by default, on all four outer edges of the region through
        /// RegionUtil.
        /// </summary>
        public static void SetBordersToMergedCells(ref ISheet aSheet, CellRangeAddress aRangeAddress, 
            BorderStyle aBorderStyle = BorderStyle.Thick)
        {
            RegionUtil.SetBorderTop((int)aBorderStyle, aRangeAddress, aSheet);
            RegionUtil.SetBorderLeft((int)aBorderStyle, aRangeAddress, aSheet);
            RegionUtil.SetBorderRight((int)aBorderStyle, aRangeAddress, aSheet);
            RegionUtil.SetBorderBottom((int)aBorderStyle, aRangeAddress, aSheet);
        }
    }
}
