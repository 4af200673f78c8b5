/*
 * Base class for NPOI Excel importers and exporters. It gives subclasses workbook reading and
 * writing, unique sheet naming, cloning of template sheets from a workbook embedded as a resource,
 * header cells and a branding row, and recording of the import path in a view model's meta info.
 * The NpoiExcelHelper property must be assigned before any member that uses it, because its getter
 * asserts it is non-null. RemoveTemplateSheetsFromTableTemplateWorkbook deletes the template
 * sheets, so clones of "TableTemplate" or "IOTemplate" have to be made before it runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Formula;
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Models.MetaInfo;

namespace DrabeTia.Core.DocumentHandling.Npoi.Common
{
    public abstract class NpoiExcelIO : IGetRoot
    {
        protected NpoiExcelHelper NpoiExcelHelper
        {
            get
            {
                AssertHelpers.Ensure<NullReferenceException>(this, _npoiExcelHelper != null, LocStrings.Exception_NullReference);
                return _npoiExcelHelper;
            }
            set => _npoiExcelHelper = value;
        }
        private NpoiExcelHelper _npoiExcelHelper;
        public IRoot Root { get; }

        public NpoiExcelIO(IRoot aRoot) => Root = aRoot;

        protected void EvaluateAndWriteExcel(string aFilePath, IWorkbook aWorkbook)
        {
            // Evaluating first stores computed results in the formula cells, so the saved file
            // carries current values. FileMode.Create overwrites an existing file.
            BaseFormulaEvaluator.EvaluateAllFormulaCells(aWorkbook);
            using (var fileStream = new FileStream(aFilePath, FileMode.Create))
            {
                aWorkbook.Write(fileStream);
            }
        }

        protected string GetNextSheetName(IWorkbook aWorkbook, string aSheetName)
        {
            if (aSheetName == null)
                aSheetName = string.Empty;

            // Room is reserved for a numeric suffix as many digits long as the current sheet
            // count. For example, with a 31-character limit and 12 sheets, names are cut to 29
            // characters.
            var maximumLength = Root.ApplicationViewModel.AppSettings.ExcelSheetNameMaximumLength - aWorkbook.NumberOfSheets.ToString().Length;
            var trimmedSheetName = aSheetName.Length > maximumLength ? aSheetName.Substring(0, maximumLength) : aSheetName;

            int i = 1;
            var workBookName = trimmedSheetName;
            // This is one pass in workbook order: each time the candidate equals a sheet's name,
            // the next number is appended to the trimmed base. For example, with sheets
            // "Data","Data1" and base "Data", index 0 turns the candidate into "Data1", then index
            // 1 turns it into "Data2".
            for (var sheetCount = 0; sheetCount < aWorkbook.NumberOfSheets; sheetCount++)
            {
                if (aWorkbook.GetSheetName(sheetCount).Equals(workBookName))
                {
                    workBookName = trimmedSheetName + i.ToString();
                    i++;
                }
            }
            return workBookName;
        }

        protected void CreatePoweredByDrabeTiaRow(ref IWorkbook aWorkbook, ref ISheet aSheet, int aLastColumnIndex, int firstColumnIndex = 0)
        {
            var commonExporterStyles = new CommonExporterStyles(ref aWorkbook);
            // The branding text goes only in the first cell. Cells up to aLastColumnIndex get the
            // same style without a value, so the row is styled across the whole table width.
            var firstRow = aSheet.CreateRow(ExcelTableTemplateDesignerHelper.RowIndex.PoweredByDrabeTia);
            firstRow.HeightInPoints = 25.0f;
            firstRow.CreateCell(firstColumnIndex, Root.LanguageManager.Resolve(LocStrings.Author_PoweredByDrabeTia), commonExporterStyles.PoweredByDrabeTiaHeaderCellStyle);
            for (var i = firstColumnIndex + 1; i <= aLastColumnIndex; i++)
                firstRow.CreateCell(i, commonExporterStyles.PoweredByDrabeTiaHeaderCellStyle);
        }

        /// <summary>
        /// Only paths containing ".xlsx" after the first character are accepted; everything else
        /// throws. The stream is closed once the workbook has been read.
        /// </summary>
        protected IWorkbook ReadWorkbook(in string aFilePath)
        {
            IWorkbook workbook = null;

            // The file is opened before the extension check, so a missing file fails with
            // FileStream's exception first.
            using (FileStream fileStream = new FileStream(aFilePath, FileMode.Open, FileAccess.Read))
            {
                if (aFilePath.IndexOf(".xlsx", StringComparison.OrdinalIgnoreCase) > 0)
                    workbook = new XSSFWorkbook(fileStream);
                else
                    throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_UnsupportedFileType, aFilePath);
            }
            return workbook;
        }

        protected XSSFWorkbook GetTableTemplatesWorkbook()
        {
            // Each call loads the embedded workbook afresh, so every caller edits its own copy.
            return new XSSFWorkbook(Assembly.GetExecutingAssembly().GetManifestResourceStream("DrabeTia.Core.Resources.Templates.PT_TableTemplates.xlsx"));
        }

        protected ISheet GetTableTemplateSheet(ref XSSFWorkbook aTableTemplateWorkbook, in string aSheetName)
        {
            // The name is made unique against the sheets already in the template workbook, and
            // then "TableTemplate" is cloned under it.
            var templateName = GetNextSheetName(aTableTemplateWorkbook, aSheetName);
            var sheetIndex = aTableTemplateWorkbook.GetSheetIndex("TableTemplate");
            return aTableTemplateWorkbook.CloneSheet(sheetIndex, templateName);
        }

        protected ISheet GetIOTemplateSheet(ref XSSFWorkbook aTableTemplateWorkbook, in string aSheetName)
        {
            var templateName = GetNextSheetName(aTableTemplateWorkbook, aSheetName);
            var sheetIndex = aTableTemplateWorkbook.GetSheetIndex("IOTemplate");
            return aTableTemplateWorkbook.CloneSheet(sheetIndex, templateName);
        }

        protected void RemoveTemplateSheetsFromTableTemplateWorkbook(ref XSSFWorkbook aTableTemplateWorkbook)
        {
            foreach (var templateSheetName in CommonExporterConstants.ExcelTableTemplate.TemplateSheetNames)
            {
                var sheetIndex = aTableTemplateWorkbook.GetSheetIndex(templateSheetName);
                aTableTemplateWorkbook.RemoveSheetAt(sheetIndex);
            }
        }

        protected XSSFTable GetTableTemplateTable(in ISheet aSheet)
        {
            // Only the first table on the sheet is used; a sheet without any table throws
            // NotSupportedException.
            var xssfTables = ((XSSFSheet)aSheet).GetTables();
            if (xssfTables.Count > 0)
                return xssfTables[0];

            throw AssertHelpers.CreateException<NotSupportedException>(this, LocStrings.Exception_UnsupportedFile);
        }

        /// <summary>
        /// Only the red, green and blue bytes are passed on; the alpha of aTabColor is ignored.
        /// </summary>
        protected void SetTabColor(ref ISheet aSheet, Color aTabColor) => ((XSSFSheet)aSheet).TabColor = new XSSFColor(new byte[] { aTabColor.R, aTabColor.G, aTabColor.B });

        /// <summary>
        /// Appends to the caller's list each title that it does not hold yet, so a title never
        /// stands twice.
        /// </summary>
        protected static void AddMissingColumnTitles(List<LocString> someColumnTitles, List<LocString> someTitles)
        {
            foreach (LocString title in someTitles)
            {
                if (!someColumnTitles.Contains(title))
                {
                    someColumnTitles.Add(title);
                }
            }
        }

        protected ICell CreateHeaderCell(ref ISheet aSheet, in IRow aRow, in int aColumnIndex, ICellStyle aCellStyle, in string aTitle, in int aTargetColumnWidth)
        {
            // The column is widened after the cell is created, based on the title text and the
            // target width.
            var cell = aRow.CreateCell(aColumnIndex, aTitle, aCellStyle);
            NpoiExcelHelper.ResizeColumnWithConstraints(ref aSheet, aColumnIndex, aTitle, aTargetColumnWidth);
            return cell;
        }
        
        protected ICell CreateHeaderCell(ref ISheet aSheet, in IRow aRow, in int aColumnIndex, ICellStyle aCellStyle, in LocString aTitle, in int aTargetColumnWidth, in System.Globalization.CultureInfo aLocale = null)
        {
            // When aLocale is null, the overload without a culture is used; otherwise the title is
            // resolved in the given culture.
            var title = aLocale == null ? Root.LanguageManager.Resolve(aTitle) : Root.LanguageManager.Resolve(aLocale, aTitle);
            return CreateHeaderCell(ref aSheet, in aRow, in aColumnIndex, aCellStyle, in title, in aTargetColumnWidth);
        }

        protected void UpsertFilePathMetaInfo(PTViewModelBase aViewModel, in string aFilePath)
        {
            if (aViewModel == null)
                throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);

            // If an ImportUri entry exists but is not a StringMetaInfo, the as-cast gives null, so
            // a second entry is added below.
            var metaInfoFilePath = aViewModel.GetDataModel().MetaInfo.FirstOrDefault(x => x.MetaName == MetaInfoNames.ImportUri) as StringMetaInfo;

            if (metaInfoFilePath != null)
            {
                // An existing entry is updated in place and stamped with UTC time; a newly added
                // entry gets no ModifiedOn from this code.
                metaInfoFilePath.Value  = aFilePath;
                metaInfoFilePath.ModifiedOn = DateTime.UtcNow;
            }
            else
            {
                aViewModel.GetDataModel().MetaInfo.Add(new StringMetaInfo()
                {
                    MetaName = MetaInfoNames.ImportUri,
                    Value = aFilePath
                });
            }
        }
    }
}
