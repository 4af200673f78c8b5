/*
 * Wraps common NPOI spreadsheet work for one workbook: sizing columns in NPOI's 1/256-character
 * width units, adding cell comments, reading cells as sanitized strings or typed numbers, and
 * colouring compliance labels with conditional fills. The reading methods build on each other. The
 * sheet overloads fetch a row, the row overloads fetch a cell, and ConvertCellToString or
 * ConvertCellToNumber then decide by cell type, throwing through the root's exception factory for
 * types they do not handle. The root given to the constructor also supplies the language manager
 * that resolves compliance labels and the StringHelpers that parse numeric text. Comment fonts are
 * created in _workbook.
 */
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers
{
    public class NpoiExcelHelper
    {
        /// <summary>
        /// Used only to create the bold author font in CreateComment. The constructor copies the
        /// reference, so reassigning the caller's variable afterwards does not change this field.
        /// </summary>
        private IWorkbook _workbook;
        private readonly IRoot _root;
        /// <summary>
        /// Parses sanitized text cells into numbers for ConvertCellToNumber, built from the same
        /// root.
        /// </summary>
        private readonly StringHelpers _stringHelpers;
        
        public NpoiExcelHelper(ref IWorkbook aWorkbook, IRoot aRoot)
        {
            _workbook = aWorkbook;
            _root = aRoot;
            _stringHelpers = new StringHelpers(aRoot);
        }
        
        /// <summary>
        /// Auto-sizes the column to its content, adds 819 width units of padding (256 * 3.2 =
        /// 819.2, rounded), then clamps the result between aTargetWidth and aTargetWidth *
        /// aMaxWidthMultiplier. Example with target 3000 and multiplier 1.5: an auto width of 2000
        /// gives 2819, which is raised to 3000, while an auto width of 5000 gives 5819, which is
        /// lowered to 4500. A multiplier below 1 makes the upper bound smaller than the lower one,
        /// and Math.Clamp then throws.
        /// </summary>
        public void AutoResizeColumnWithConstraints(ref ISheet aSheet, int aColumn, int aTargetWidth, double aMaxWidthMultiplier)
        {
            if (aTargetWidth <= 0)
            {
                // The current width must be read before AutoSizeColumn runs, because afterwards it
                // would already reflect the content.
                aTargetWidth = (int)aSheet.GetColumnWidth(aColumn);
            }
            
            aSheet.AutoSizeColumn(aColumn);
            
            int maxPixelWidth = (int)Math.Round(256 * 3.2f);
            int width = (int)aSheet.GetColumnWidth(aColumn) + maxPixelWidth;
            width = Math.Clamp(width, aTargetWidth, (int)(aTargetWidth * aMaxWidthMultiplier));
            
            aSheet.SetColumnWidth(aColumn, width);
        }

        /// <summary>
        /// Estimates the width from text length alone as (length + 2) * 256 * 1.6, truncated.
        /// "Price" gives 7 * 409.6 = 2867, which a target of 3000 with the default multiplier
        /// raises to 3000. Null text counts as length 0, giving 819. A target of zero or less
        /// leaves the estimate unclamped.
        /// </summary>
        public void ResizeColumnWithConstraints(ref ISheet aSheet, int aColumn, string aText, int aTargetWidth, double aMaxWidthMultiplier = 1.5f)
        {
            int width = (int)(((aText ?? string.Empty).Length + 2) * 256 * 1.6f);
            if (aTargetWidth > 0f)
            {
                width = Math.Clamp(width, aTargetWidth, (int)(aTargetWidth * aMaxWidthMultiplier));
            }
            
            aSheet.SetColumnWidth(aColumn, width);
        }

        /// <summary>
        /// Anchors the comment box from cell (aStartColumn, aStartRow) to (anEndingColumn,
        /// anEndingRow) with zero offsets. The text is "Author:", a line break and the instruction,
        /// plus the example on a further line only when it is neither null nor empty. The comment
        /// stays hidden unless isVisible is true.
        /// </summary>
        public IComment CreateComment(ref ISheet aSheet, string anAuthor, string anInstruction, string anExample, 
            int aStartColumn, int aStartRow, int anEndingColumn, int anEndingRow, bool isVisible = false)
        {
            IComment comment = aSheet.CreateDrawingPatriarch().CreateCellComment(new XSSFClientAnchor(0, 0, 0, 0, 
                aStartColumn, aStartRow, anEndingColumn, anEndingRow));

            comment.Author = anAuthor;
            comment.String = string.IsNullOrEmpty(anExample) ? 
                new XSSFRichTextString($"{comment.Author}:{Environment.NewLine}{anInstruction}") :
                new XSSFRichTextString($"{comment.Author}:{Environment.NewLine}{anInstruction}{Environment.NewLine}{anExample}");
          
            // A new font is created in the workbook on every call. It covers characters 0 up to
            // Author.Length, so only the name is bold, while the colon and the body keep the
            // default font.
            IFont font = _workbook.CreateFont();
            font.IsBold = true;
            comment.String.ApplyFont(0, comment.Author.Length, font);
            comment.Visible = isVisible;

            return comment;
        }

        /// <summary>
        /// A null or blank cell returns "" without sanitizing, while text and numeric values pass
        /// through InputHelpers.SanitizeString. Numbers use double.ToString() under the current
        /// culture, so 1.5 can come out as "1,5". Boolean, formula and error cells throw
        /// NotImplementedException from the root's factory.
        /// </summary>
        public string ConvertCellToString(ICell aCell)
        {
            string cellValueString = string.Empty;

            if (aCell == null || aCell.CellType == CellType.Blank)
            {
                return cellValueString;
            }
            else if (aCell.CellType == CellType.String)
            {
                cellValueString = aCell.StringCellValue;
            }
            else if (aCell.CellType == CellType.Numeric)
            {
                cellValueString = aCell.NumericCellValue.ToString();
            }
            else
            {
                throw _root.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
            }
            
            cellValueString = InputHelpers.SanitizeString(cellValueString);
            return cellValueString;
        }

        /// <summary>
        /// Null or blank cells yield aDefaultValue. Text cells are sanitized, then parsed by
        /// StringHelpers.StringToNumber, which receives the exception flag and the default. Numeric
        /// cells go through Convert.ChangeType, which rounds to the nearest even number for integer
        /// targets: 2.5 as int becomes 2, and 3.5 becomes 4. All other cell types throw, whatever
        /// the flag says.
        /// </summary>
        public T ConvertCellToNumber<T>(ICell aCell, bool anExceptionOnStringConvertingError = true, T aDefaultValue = default(T))
        {
            T number = aDefaultValue;

            if (aCell == null || aCell.CellType == CellType.Blank)
            {
                return number;
            }
            else if (aCell.CellType == CellType.String)
            {
                string cellValueString = aCell.StringCellValue;
                cellValueString = InputHelpers.SanitizeString(cellValueString);
                number = _stringHelpers.StringToNumber(cellValueString, anExceptionOnStringConvertingError, aDefaultValue);
            }
            else if (aCell.CellType == CellType.Numeric)
            {
                // Convert.ChangeType cannot target Nullable<int>, so for a T such as int? the
                // underlying int is used, and the boxed result then unboxes into T.
                if (Nullable.GetUnderlyingType(typeof(T)) == null)
                {
                    number = (T)Convert.ChangeType(aCell.NumericCellValue, typeof(T));
                }
                else
                {
                    number = (T)ChangeType(aCell.NumericCellValue, Nullable.GetUnderlyingType(typeof(T)));
                }
            }
            else
            {
                throw _root.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
            }
            
            return number;
        }

        /// <summary>
        /// Works like Convert.ChangeType but also accepts Nullable&lt;X&gt;: a null value returns
        /// null, and any other value is converted to X. A null conversionType throws
        /// ArgumentNullException.
        /// </summary>
        public static object ChangeType(object value, Type conversionType)
        {
            if (conversionType == null) 
            {
                throw new ArgumentNullException(nameof(conversionType));
            }
            
            if (conversionType.IsGenericType && 
                conversionType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                if (value == null)
                {
                    return null;
                }
                
                conversionType = new System.ComponentModel.NullableConverter(conversionType).UnderlyingType;
            }
            
            return Convert.ChangeType(value, conversionType);
        }

        /// <summary>
        /// Reads the cell at zero-based aColumn. aRow must not be null, while a cell that does not
        /// exist falls back to aDefaultValue.
        /// </summary>
        public T GetCellValueNumber<T>(in IRow aRow, int aColumn, 
            bool anExceptionOnStringConvertingError = true, T aDefaultValue = default)
        {
            ICell cell = aRow.GetCell(aColumn);
            return ConvertCellToNumber(cell, anExceptionOnStringConvertingError, aDefaultValue);
        }
        
        /// <summary>
        /// The row at aRow must exist, because GetRow yields null for rows that were never created.
        /// </summary>
        public T GetCellValueNumber<T>(ref ISheet aWorksheet, int aRow, int aColumn,
            bool anExceptionOnStringConvertingError = true, T aDefaultValue = default)
        {
            IRow rowData = aWorksheet.GetRow(aRow);
            return GetCellValueNumber<T>(rowData, aColumn, anExceptionOnStringConvertingError, aDefaultValue);
        }

        /// <summary>
        /// A cell that does not exist returns an empty string. aRow must not be null.
        /// </summary>
        public string GetCellValueString(in IRow aRow, int aColumn)
        {
            ICell cell = aRow.GetCell(aColumn);
            return ConvertCellToString(cell);
        }
        
        public string GetCellValueString(ref ISheet aWorksheet, int aRow, int aColumn)
        {
            IRow rowData = aWorksheet.GetRow(aRow);
            return GetCellValueString(rowData, aColumn);
        }
        
        /// <summary>
        /// Counts '.' characters: "3.1.4" gives 2, and "3" gives 0. A null string throws when
        /// enumerated.
        /// </summary>
        public int GetChapterCellLocation(string aString)
        {
            int count = 0;
            
            foreach (char t in aString)
            {
                if (t == '.')
                {
                    count += 1;
                }
            }
            
            return count;
        }

        /// <summary>
        /// Colours rows aFirstRow to aLastRow (inclusive) of one column by exact match against the
        /// four localized compliance labels. Fully compliant is dark green, mainly is light green,
        /// partly is orange and none is red. Labels are resolved through the language manager at
        /// call time, so the cells must hold text in that same language.
        /// </summary>
        public void ApplyComplianceColorRules(ISheet aSheet, int aColumn, int aFirstRow, int aLastRow)
        {
            IConditionalFormattingRule formattingRuleFullyCompliant = GetComplianceFormattingRule(aSheet, 
                LocStrings.TenderEvaluation_TableOption_Fully, new XSSFColor(new byte[] { CommonExporterConstants.Colors.DarkGreen.R, CommonExporterConstants.Colors.DarkGreen.G, CommonExporterConstants.Colors.DarkGreen.B }));
            IConditionalFormattingRule formattingRuleMainlyCompliant = GetComplianceFormattingRule(aSheet,
                LocStrings.TenderEvaluation_TableOption_Mainly, new XSSFColor(new byte[] { CommonExporterConstants.Colors.LightGreen.R, CommonExporterConstants.Colors.LightGreen.G, CommonExporterConstants.Colors.LightGreen.B }));
            IConditionalFormattingRule formattingRulePartlyCompliant = GetComplianceFormattingRule(aSheet,
                LocStrings.TenderEvaluation_TableOption_Partly, new XSSFColor(new byte[] { CommonExporterConstants.Colors.Orange.R, CommonExporterConstants.Colors.Orange.G, CommonExporterConstants.Colors.Orange.B }));
            IConditionalFormattingRule formattingRuleNonCompliant = GetComplianceFormattingRule(aSheet, 
                LocStrings.TenderEvaluation_TableOption_None, new XSSFColor(new byte[] { CommonExporterConstants.Colors.Red.R, CommonExporterConstants.Colors.Red.G, CommonExporterConstants.Colors.Red.B }));
            
            CellRangeAddress[] cra = { new CellRangeAddress(aFirstRow, aLastRow, aColumn, aColumn) };
            IConditionalFormattingRule[] formattingRules = { formattingRuleFullyCompliant, formattingRuleMainlyCompliant, formattingRulePartlyCompliant };
            // NPOI accepts at most three rules in one conditional formatting entry, so the fourth
            // rule is added as a second entry over the same range.
            aSheet.SheetConditionalFormatting.AddConditionalFormatting(cra, formattingRules);
            aSheet.SheetConditionalFormatting.AddConditionalFormatting(cra, formattingRuleNonCompliant);
        }

        private IConditionalFormattingRule GetComplianceFormattingRule(ISheet aSheet, LocString aValue, XSSFColor aColor)
        {
            // The resolved label is wrapped in double quotes so the rule compares the cell with a
            // string literal rather than treating it as a formula or a reference.
            IConditionalFormattingRule formattingRule = aSheet.SheetConditionalFormatting
                .CreateConditionalFormattingRule(ComparisonOperator.Equal, "\"" + _root.LanguageManager.Resolve(aValue) + "\"");
            // The cast assumes an XSSF sheet.
            XSSFPatternFormatting patternFormatting1 = (XSSFPatternFormatting)formattingRule.CreatePatternFormatting();
            patternFormatting1.FillBackgroundColorColor = aColor;
            patternFormatting1.FillPattern = FillPattern.SolidForeground;
            return formattingRule;
        }
    }
}
