/*
 * Static NPOI helpers for the Excel table templates. They store an IO configuration object as JSON
 * in a hidden column and read it back, map header cells to localized titles, and apply layout:
 * merged title and branding rows, an auto filter, a non-negative integer validation, the active
 * cell and sheet protection. Row and column positions come from ExcelTableTemplateDesignerHelper.
 * GetLastColumnIndex reads the header row, so that row must already hold its cells before any
 * method spanning the table width runs. InsertConfigurations and GetConfiguration form a pair: the
 * JSON is written in fixed-size chunks down consecutive rows from row 0 and rebuilt by
 * concatenating them.
 */
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Newtonsoft.Json;
using DrabeTia.Core.Managers;
using DrabeTia.Core.Models;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models.IOConfig;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using System.Collections.Generic;

namespace DrabeTia.Core.DocumentHandling.Npoi.Common
{
    internal static class ExcelTableTemplatesHelpers
    {
        internal static void InsertConfigurations(ref ISheet aSheet, in PTIOConfigModelBase someConfigs)
        {
            var rowIndex = 0;
            var columnIndex = ExcelTableTemplateDesignerHelper.ColumnIndex.Json;

            var serializedConfigs = JsonConvert.SerializeObject(someConfigs);
            // This is ceiling division. For example, with a limit of 1000 characters per cell, a
            // 2500-character JSON needs 2 full rows plus 1 row for the 500-character remainder.
            var rowsRequired = serializedConfigs.Length / CommonExporterConstants.ExcelTableTemplate.MaxLengthOfCellString;
            var remainderCharacterCount = serializedConfigs.Length % CommonExporterConstants.ExcelTableTemplate.MaxLengthOfCellString;
            if (remainderCharacterCount > 0)
                rowsRequired += 1;

            for (var i = 0; i < rowsRequired; i++)
            {
                // Existing rows and cells are reused rather than recreated, so the chunks sit in
                // the same rows as any template content, and only the Json column is written.
                var row = aSheet.GetRow(rowIndex);
                if (row == null)
                    row = aSheet.CreateRow(rowIndex);

                var cell = row.GetCell(columnIndex);
                if (cell == null)
                    cell = row.CreateCell(columnIndex);

                var dataToSet = serializedConfigs.SubRange(i * CommonExporterConstants.ExcelTableTemplate.MaxLengthOfCellString, CommonExporterConstants.ExcelTableTemplate.MaxLengthOfCellString);
                cell.SetCellValue(dataToSet);

                rowIndex += 1;
            }
            // Hiding the column keeps the JSON out of the visible table, while GetConfiguration
            // can still read it.
            aSheet.SetColumnHidden(columnIndex, true);
        }

        internal static T GetConfiguration<T>(in ISheet aSheet, NpoiExcelHelper anNpoiExcelHelper) where T : PTIOConfigModelBase
        {
            var rowIndex = 0;
            var configRow = aSheet.GetRow(rowIndex);
            var configColumnIndex = ExcelTableTemplateDesignerHelper.ColumnIndex.Json;
            var dataToRead = anNpoiExcelHelper.GetCellValueString(in configRow, configColumnIndex);
            var serializedConfigs = string.Empty;

            // Reading stops at the first blank cell or missing row, so the chunks must sit in
            // unbroken consecutive rows starting at row 0.
            while (!string.IsNullOrWhiteSpace(dataToRead))
            {
                serializedConfigs += dataToRead;
                rowIndex += 1;
                configRow = aSheet.GetRow(rowIndex);
                if (configRow == null)
                    break;

                dataToRead = anNpoiExcelHelper.GetCellValueString(in configRow, configColumnIndex);
            }
            return JsonConvert.DeserializeObject<T>(serializedConfigs);
        }

        /// <summary>
        /// Walks the header cells from the first table column to the last. If a cell equals the
        /// configured header stored under the same position key, that key's mapper entry is added;
        /// otherwise the headers are searched by value. For example, with config {0:"Name",1:"Qty"}
        /// and sheet columns "Qty","Name", the result is [mapper[1], mapper[0]], following sheet
        /// order. A cell that matches no header adds nothing, so the result can be shorter than the
        /// column count.
        /// </summary>
        internal static List<LocString> GetTableHeaders(in ISheet aSheet, NpoiExcelHelper anNpoiExcelHelper, in PTIOConfigModelBase someConfigs, Dictionary<int, LocString> aTableHeadersMapper)
        {
            var result = new List<LocString>();

            var rowIndex = ExcelTableTemplateDesignerHelper.RowIndex.TableHeader;
            var row = aSheet.GetRow(rowIndex);
            int start = ExcelTableTemplateDesignerHelper.ColumnIndex.FirstColumn;
            var end = GetLastColumnIndex(in aSheet);
            var i = 0;

            for (var column = start; column <= end; column++)
            {
                var value = anNpoiExcelHelper.GetCellValueString(in row, column);
                if (value == someConfigs.TableHeaders[i])
                {
                    result.Add(aTableHeadersMapper[i]);
                    i++;
                    continue;
                }

                foreach (var tableHeader in someConfigs.TableHeaders)
                {
                    if (value.Equals(tableHeader.Value))
                    {
                        result.Add(aTableHeadersMapper[tableHeader.Key]);
                        break;
                    }
                }

                i++;
            }
            return result;
        }

        internal static void SetActiveCell(ref ISheet aSheet)
        {
            var firstActiveRow = ExcelTableTemplateDesignerHelper.RowIndex.FirstDataRow;
            var firstActiveColumn = ExcelTableTemplateDesignerHelper.ColumnIndex.FirstColumn;
            aSheet.ActiveCell = new CellAddress(firstActiveRow, firstActiveColumn);
        }

        internal static XSSFDataValidation GetUintDataValidation(ref ISheet aSheet, int aColumn, PTIOConfigModelBase someConfigs, ILanguageManager aLanguageManager)
        {
            var dataValidationHelper = new XSSFDataValidationHelper((XSSFSheet)aSheet);
            // The validation covers rows 3 through MaxAmountOfRows of the one given column.
            var dataValidationConstraintAddresses = new CellRangeAddressList(3, CommonExporterConstants.ExcelTableTemplate.MaxAmountOfRows, aColumn, aColumn);
            // Operator 0 is NPOI's "between", so only whole numbers from 0 to uint.MaxValue are
            // accepted. The validation is only built here; this method does not add it to the
            // sheet.
            var dataValidationConstraint = (XSSFDataValidationConstraint)dataValidationHelper.CreateintConstraint(0, "0", uint.MaxValue.ToString());
            var answer = (XSSFDataValidation)dataValidationHelper.CreateValidation(dataValidationConstraint, dataValidationConstraintAddresses);
            answer.ShowErrorBox = true;
            answer.SuppressDropDownArrow = true;
            // STOP rejects an invalid entry outright instead of just warning. The box texts are
            // resolved in the config's document language.
            answer.ErrorStyle = ERRORSTYLE.STOP;
            answer.CreateErrorBox(aLanguageManager.Resolve(someConfigs.DocumentLanguage, LocStrings.Excel_ErrorBox_Title_InvalidValue), aLanguageManager.Resolve(someConfigs.DocumentLanguage, LocStrings.Excel_ErrorBox_Message_NegativeInteger, uint.MaxValue));
            answer.ShowPromptBox = true;
            answer.CreatePromptBox(aLanguageManager.Resolve(someConfigs.DocumentLanguage, LocStrings.Excel_PromptBox_Title_NumberDataValidation), aLanguageManager.Resolve(someConfigs.DocumentLanguage, LocStrings.Excel_PromptBox_Message_EnterPositiveInteger));
            return answer;
        }

        internal static void SetAutoFilters(ref ISheet aSheet)
        {
            var firstTableHeaderRow = ExcelTableTemplateDesignerHelper.RowIndex.TableHeader;
            var firstColumnOfTable = ExcelTableTemplateDesignerHelper.ColumnIndex.FirstColumn;
            var lastColumnOfTable = GetLastColumnIndex(in aSheet);

            // The filter range is just the header row across the table width; Excel filters the
            // data rows beneath it.
            aSheet.SetAutoFilter(new CellRangeAddress(firstTableHeaderRow, firstTableHeaderRow, firstColumnOfTable, lastColumnOfTable));
        }

        internal static void MergeTitleRow(ref ISheet aSheet)
        {
            var firsRowIndex = ExcelTableTemplateDesignerHelper.RowIndex.RowTitles;
            var firstColumnIndex = ExcelTableTemplateDesignerHelper.ColumnIndex.FirstColumn;
            var lastColumnIndex = GetLastColumnIndex(in aSheet);
            var mergedRegions = new CellRangeAddress(firsRowIndex, firsRowIndex, firstColumnIndex, lastColumnIndex);
            aSheet.AddMergedRegion(mergedRegions);
        }

        internal static void MergePoweredByDrabeTiaRow(ref ISheet aSheet)
        {
            var poweredByRow = ExcelTableTemplateDesignerHelper.RowIndex.PoweredByDrabeTia;
            var firstColumnIndex = ExcelTableTemplateDesignerHelper.ColumnIndex.FirstColumn;
            var lastColumnIndex = GetLastColumnIndex(in aSheet);
            var mergedRegions = new CellRangeAddress(poweredByRow, poweredByRow, firstColumnIndex, lastColumnIndex);
            aSheet.AddMergedRegion(mergedRegions);
        }

        internal static int GetLastColumnIndex(in ISheet aSheet)
        {
            var rowIndex = ExcelTableTemplateDesignerHelper.RowIndex.TableHeader;
            // LastCellNum is one past the last cell index, hence the -1; for example, header cells
            // in columns 0..4 give LastCellNum 5 and index 4. The header row must exist.
            return aSheet.GetRow(rowIndex).LastCellNum - 1;
        }


        /// <summary>
        /// Locking is enabled before protecting. Once the sheet is protected, selecting locked
        /// cells is disallowed, while inserting and deleting rows, auto-filtering and formatting
        /// columns stay permitted.
        /// </summary>
        internal static void ProtectSheet(ref ISheet aSheet, in string aPassword)
        {
            XSSFSheet xssfSheet = (XSSFSheet)aSheet;
            xssfSheet.EnableLocking();
            aSheet.ProtectSheet(aPassword);

            xssfSheet.LockSelectLockedCells(true);
            xssfSheet.LockInsertRows(false);
            xssfSheet.LockDeleteRows(false);
            xssfSheet.LockAutoFilter(false);
            xssfSheet.LockFormatColumns(false);
        }
    }
}
