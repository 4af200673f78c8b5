/*
 * Builds an XLSX workbook of supplier results for a project's demands, then writes it with
 * EvaluateAndWriteExcel. Export must start each run: it creates the workbook, the helper and the
 * styles that every sheet builder reads. The first sheet has one row per demand, found by walking
 * each document's chapters depth-first. A single row index is passed by reference through that
 * walk. Each supplier gets a column showing its chosen compliance option, colored by level. The
 * second sheet sorts supplier titles into a "comply" column and a "do not comply" column.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;

namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.Demands
{
    public sealed class DemandResultsExporter : Npoi.Common.NpoiExcelIO
    {
        /// <summary>
        /// Assigned anew by each Export call on that call's workbook; cell styles belong to the
        /// workbook that created them, so a style from an earlier export must not be reused.
        /// </summary>
        private DemandResultsExporterExcelStyles _excelStyles;

        public DemandResultsExporter(IRoot aRoot) : base(aRoot)
        {

        }

        /// <summary>
        /// Order matters: the helper and styles are bound to the new workbook before any sheet uses
        /// them, the demand sheet is created first so it becomes the first sheet, and the file is
        /// written only after both sheets are complete.
        /// </summary>
        public void Export(in List<IPTDocumentViewModel> someDocuments, in List<PTRespondingCompanyViewModel> someSuppliers,
            in string aFilePath, in PTProcurementProjectViewModel aProject)
        {
            IWorkbook workbook = new XSSFWorkbook();
            NpoiExcelHelper = new Npoi.NpoiHelpers.NpoiExcelHelper(ref workbook, Root);
            _excelStyles = new DemandResultsExporterExcelStyles(ref workbook);

            CreateSheet(ref workbook, someDocuments, someSuppliers, aProject);
            CreateSupplierMandatoryComplianceSheet(ref workbook, someSuppliers);
            EvaluateAndWriteExcel(aFilePath, workbook);
        }

        private void CreateSheet(ref IWorkbook aWorkbook, in List<IPTDocumentViewModel> someDocuments, 
            in List<PTRespondingCompanyViewModel> someSuppliers, in PTProcurementProjectViewModel aProject)
        {
            // The demand sheet's name goes through GetNextSheetName, while the compliance sheet
            // below uses its localized name directly with CreateSheet.
            string sheetName = GetNextSheetName(aWorkbook, Root.LanguageManager.Resolve(LocStrings.DemandResultsExportExcel_SheetName));

            ISheet sheet = aWorkbook.CreateSheetSafe(sheetName);
            // Split at column 3 and row 2: columns 0–2 and rows 0–1 stay fixed, and the scrollable
            // area starts at the first supplier column and the first demand row.
            sheet.CreateFreezePane(3, 2, 3, 2); // Freeze first three columns and up to header row

            // Columns 0–2 are fixed and each supplier adds one column; for example, 4 suppliers
            // occupy columns 3–6, giving a last index of 6.
            var lastColumnIndex = 2 + someSuppliers.Count;
            // Row 0 is the branding row spanning up to the last column; the header goes in row 1
            // and demand rows start at 2, which matches the freeze pane and the filter row.
            CreatePoweredByDrabeTiaRow(ref aWorkbook, ref sheet, lastColumnIndex, 0);
            CreateDemandSheetHeaderRow(ref sheet, someSuppliers);
            AddDemands(sheet, someDocuments, someSuppliers, aProject);
            SetDemandSheetAutoFilter(ref sheet, lastColumnIndex);
        }

        private void CreateSupplierMandatoryComplianceSheet(ref IWorkbook aWorkbook, in List<PTRespondingCompanyViewModel> someSuppliers)
        {
            var sheetName = Root.LanguageManager.Resolve(LocStrings.DemandResultsExportExcel_SheetName_GroupedByMandatoryCompliance);
            var sheet = aWorkbook.CreateSheet(sheetName);
            // Freezes rows 0 and 1 only; no columns are frozen on this two-column sheet.
            sheet.CreateFreezePane(0, 2); // Freeze up to header row

            // Last column index 1 because this sheet has exactly two columns: comply (0) and do
            // not comply (1).
            CreatePoweredByDrabeTiaRow(ref aWorkbook, ref sheet, 1, 0);
            CreateMandatoryComplianceSheetHeaderRow(ref sheet, ref aWorkbook);
            AddSuppliersMandatoryDemandComplianceResults(ref sheet, someSuppliers);
            SetMandatoryComplianceSheetAutoFilter(ref sheet);
        }

        private void CreateDemandSheetHeaderRow(ref ISheet aSheet, in List<PTRespondingCompanyViewModel> someSuppliers)
        {
            IRow headerRow = aSheet.CreateRow(1);
            headerRow.HeightInPoints = 30;

            CreateHeaderCell(ref aSheet, headerRow, 0, _excelStyles.HeaderCellStyle, LocStrings.DemandTable_Header_Section, 3000);
            // The section column is still written on every row and included in the auto filter
            // range; it is only hidden from view.
            aSheet.SetColumnHidden(0, true);
            CreateHeaderCell(ref aSheet, headerRow, 1, _excelStyles.DemandHeaderCellStyle, LocStrings.DemandResultsExportExcel_ColumnName_Demand, 16000);
            CreateHeaderCell(ref aSheet, headerRow, 2, _excelStyles.HeaderCellStyle, LocStrings.DemandResultsExportExcel_ColumnName_TypeOrImportance, 6000);

            // Supplier headers start after the three fixed columns and follow the list order,
            // which AddDemand repeats so each response lands under its supplier's name.
            int counter = 3;
            // A ref parameter cannot be captured by a lambda, so the sheet is copied into a local
            // for use inside ForEach.
            ISheet capturedSheet = aSheet;
            someSuppliers.ForEach((supplier) =>
            {
                CreateHeaderCell(ref capturedSheet, headerRow, counter, _excelStyles.SupplierHeaderCellStyle, supplier.CompanyName, 3000);
                counter++;
            });
        }

        private void CreateMandatoryComplianceSheetHeaderRow(ref ISheet aSheet, ref IWorkbook aWorkbook)
        {
            IRow headerRow = aSheet.CreateRow(1);
            headerRow.HeightInPoints = 30;

            CreateHeaderCell(ref aSheet, headerRow, 0, _excelStyles.HeaderCellStyle,
                LocStrings.DemandResultsExportExcel_TableHeader_MandatoryCompliance_Comply, 16000);
            CreateHeaderCell(ref aSheet, headerRow, 1, _excelStyles.HeaderCellStyle,
                LocStrings.DemandResultsExportExcel_TableHeader_MandatoryCompliance_DoNotComply, 16000);
        }

        private void AddDemands(ISheet aSheet, List<IPTDocumentViewModel> someDocuments,
            List<PTRespondingCompanyViewModel> someSuppliers, PTProcurementProjectViewModel aProject)
        {
            // Passed by reference down through AddDemandsFromContainer and AddDemand, so rows
            // continue in sequence across all documents and nested chapters with no gaps or
            // overwrites.
            int startingRowIndex = 2;

            someDocuments.ForEach((document) =>
            {
                // Every document is cast to PTTextDocumentViewModel, and any other type throws
                // here. The document's culture is later used to match option texts to colors.
                PTTextDocumentViewModel documentContainer = (PTTextDocumentViewModel)document;
                System.Globalization.CultureInfo cultureInfo = documentContainer.Document.DocumentCulture;
                AddDemandsFromContainer(aSheet, documentContainer, cultureInfo, someSuppliers,
                    aProject, ref startingRowIndex);
            });
        }

        private void AddSuppliersMandatoryDemandComplianceResults(ref ISheet aSheet,
            in List<PTRespondingCompanyViewModel> someSuppliers)
        {
            // Both columns fill independently from row 2, just below the header. For example, 3
            // complying suppliers and 1 non-complying supplier give column 0 rows 2–4 and column 1
            // row 2 only.
            int numberOfSuppliersComplyingMandatoryDemands = 2;
            int numberOfSuppliersNotComplyingMandatoryDemands = 2;

            foreach (PTRespondingCompanyViewModel supplier in someSuppliers)
            {
                // A null AreAllMandatoryDemandsMet, meaning not yet known, is listed under "do not
                // comply" just like false.
                if (!supplier.AreAllMandatoryDemandsMet.HasValue || !supplier.AreAllMandatoryDemandsMet.Value)
                {
                    AddSingleSuppliersMandatoryDemandComplianceResult(ref aSheet, supplier, numberOfSuppliersNotComplyingMandatoryDemands, 1);
                    numberOfSuppliersNotComplyingMandatoryDemands++;
                }
                else
                {
                    AddSingleSuppliersMandatoryDemandComplianceResult(ref aSheet, supplier, numberOfSuppliersComplyingMandatoryDemands, 0);
                    numberOfSuppliersComplyingMandatoryDemands++;
                }
            }
        }

        private void AddSingleSuppliersMandatoryDemandComplianceResult(ref ISheet aSheet,
            in PTRespondingCompanyViewModel aSupplier, int aRowNumber, int aColumnNumber)
        {
            // The other column may already have created this row, so the existing row is reused
            // and both columns share it.
            IRow supplierRow = aSheet.GetRow(aRowNumber);
            if (supplierRow == null)
            {
                supplierRow = aSheet.CreateRow(aRowNumber);
            }

            ICell supplierCell = supplierRow.CreateCell(aColumnNumber);
            supplierCell.CellStyle = _excelStyles.SupplierCellStyle;
            supplierCell.SetCellValue(aSupplier.Title);
        }

        private void AddDemandsFromContainer(ISheet aSheet, PTContainerViewModel aContainer, CultureInfo aCulture,
            List<PTRespondingCompanyViewModel> someSuppliers, PTProcurementProjectViewModel aProject,
            ref int aStartingRowIndex)
        {
            // Demands write one row each and chapters recurse depth-first, so rows follow document
            // order; any other item type stops the whole export with an exception.
            foreach (PTViewModelBase viewModel in aContainer.Items.ToList())
            {
                if (viewModel is PTDemandViewModel demand)
                {
                    AddDemand(aSheet, aCulture, demand, someSuppliers, aProject, ref aStartingRowIndex);
                }
                else if (viewModel is PTChapterViewModel item)
                {
                    AddDemandsFromContainer(aSheet, item, aCulture, someSuppliers, aProject, ref aStartingRowIndex);
                }
                else
                {
                    throw Root.ExceptionFactory.CreateException<InvalidOperationException>(LocStrings.Exception_ObjectOfWrongType);
                }
            }
        }

        private void AddDemand(ISheet aSheet, CultureInfo aCulture, PTDemandViewModel aDemandItem,
            List<PTRespondingCompanyViewModel> someSuppliers, PTProcurementProjectViewModel aProject, ref int aRowIndex)
        {
            // One row per demand at the shared index; the index is advanced only at the end, after
            // every supplier cell has been written.
            IRow demandDataRow = aSheet.CreateRow(aRowIndex);

            ICell sectionCell = demandDataRow.CreateCell(0);
            sectionCell.CellStyle = _excelStyles.SectionCellStyle;
            sectionCell.SetCellValue(aDemandItem.Section);

            ICell demandCell = demandDataRow.CreateCell(1);
            demandCell.CellStyle = _excelStyles.DemandStatementCellStyle;
            demandCell.SetCellValue(aDemandItem.Title);

            string complianceType = new PTDemandHelper(Root).GetComplianceType(aProject.Project, aDemandItem.Demand);
            ICell complianceTypeCell = demandDataRow.CreateCell(2);
            complianceTypeCell.CellStyle = _excelStyles.DemandStatementCellStyle;
            complianceTypeCell.SetCellValue(complianceType);

            // Walks suppliers in the same order as the header, starting at column 3, so each
            // response sits under the matching supplier name.
            int supplierStartingColumnIndex = 3;
            someSuppliers.ForEach((supplier) =>
            {
                var singleCompanyResponses = aDemandItem.RFQResponses
                    .GetSingleCompanyResponseList(supplier.CompanyInfo.PTUniqueID);

                // If a supplier has no response list, no cell is created, but the column still
                // advances so later suppliers stay aligned.
                if (singleCompanyResponses != null)
                {
                    XSSFCell supplierResponseCell = (XSSFCell)demandDataRow.CreateCell(supplierStartingColumnIndex);
                    // An index of -1 gets a styled cell with no value. Otherwise the index selects
                    // an entry in ComplianceOptions, and that entry's key text both picks the
                    // color and becomes the cell value.
                    if (singleCompanyResponses.ComplianceIndex == -1)
                    {
                        supplierResponseCell.CellStyle = _excelStyles.SupplierResponseNoScoreCellStyle;
                    }
                    else
                    {
                        KeyValuePair<string, int> rfqOption = aDemandItem.ComplianceOptions[singleCompanyResponses.ComplianceIndex];
                        supplierResponseCell.CellStyle = GetComplianceCellStyle(rfqOption.Key, aCulture);
                        supplierResponseCell.SetCellValue(rfqOption.Key);
                    }
                }

                supplierStartingColumnIndex++;
            });

            aRowIndex++;
        }

        /// <summary>
        /// Matches the option text against the strings of the document's culture, the language
        /// the options were written in. Text that differs in any way throws instead of returning
        /// a style.
        /// </summary>
        private XSSFCellStyle GetComplianceCellStyle(string aValue, CultureInfo aCulture)
        {
            if (aValue.Equals(Root.LanguageManager.Resolve(aCulture, LocStrings.TenderEvaluation_TableOption_None)))
            {
                return _excelStyles.SupplierResponseNonCompliantCellStyle;
            }
            else if (aValue.Equals(Root.LanguageManager.Resolve(aCulture, LocStrings.TenderEvaluation_TableOption_Mainly)))
            {
                return _excelStyles.SupplierResponseMainlyCompliantCellStyle;
            }
            else if (aValue.Equals(Root.LanguageManager.Resolve(aCulture, LocStrings.TenderEvaluation_TableOption_Partly)))
            {
                return _excelStyles.SupplierResponsePartlyCompliantCellStyle;
            }
            else if (aValue.Equals(Root.LanguageManager.Resolve(aCulture, LocStrings.TenderEvaluation_TableOption_Fully)))
            {
                return _excelStyles.SupplierResponseFullyCompliantCellStyle;
            }

            throw Root.ExceptionFactory.CreateException<InvalidOperationException>(LocStrings.Exception_ObjectOfWrongType);
        }

        private void SetDemandSheetAutoFilter(ref ISheet aSheet, int aLastColumnIndex)
        {
            // The filter sits on header row 1 and covers every column from the hidden section
            // column to the last supplier.
            aSheet.SetAutoFilter(new CellRangeAddress(1, 1, 0, aLastColumnIndex));
        }

        private void SetMandatoryComplianceSheetAutoFilter(ref ISheet aSheet)
        {
            aSheet.SetAutoFilter(new CellRangeAddress(1, 1, 0, 1));
        }
    }
}
