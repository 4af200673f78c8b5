/*
 * Builds an .xlsx workbook with one sheet per functional demand document. Each row shows a
 * demand's section, statement and type or importance, then one score cell per supplier, coloured
 * by that score. Export creates the workbook, the helper and the style set, then CreateSheet
 * writes the branding row at row 0, the header at row 1, demands from row 2 on, and an auto
 * filter. Supplier columns start at index 3 and follow the supplier list order in both the header
 * and every data row, which keeps each score under its company.
 */
using System.Collections.Generic;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.FunctionalDemands;
#nullable enable

public sealed class FunctionalDemandResultsExporter(IRoot aRoot) : NpoiExcelIO(aRoot)
{
    // NOTE: Stores excel styles. They are stored as a field because there will be a large amount of cells using same styles
    private FunctionalDemandResultsExporterExcelStyles _excelStyles = null!;

    /// <summary>
    /// Every document must be a PTFunctionalDemandDocumentViewModel, or the cast throws
    /// InvalidCastException before any file is written. The styles are built on this workbook
    /// before any sheet is created, because the sheet helpers read _excelStyles.
    /// </summary>
    public void Export(List<IPTDocumentViewModel> someDocuments, List<PTRespondingCompanyViewModel> someSuppliers, string aFilePath)
    {
        IWorkbook workbook = new XSSFWorkbook();
        NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);
        _excelStyles = new FunctionalDemandResultsExporterExcelStyles(ref workbook);

        someDocuments.ForEach(document => CreateSheet(ref workbook, someSuppliers, (PTFunctionalDemandDocumentViewModel)document));
        EvaluateAndWriteExcel(aFilePath, workbook);
    }

    private void CreateSheet(ref IWorkbook aWorkbook, List<PTRespondingCompanyViewModel> someSuppliers, PTFunctionalDemandDocumentViewModel aDocument)
    {
        var sheetName = GetNextSheetName(aWorkbook, aDocument.Title);
        var sheet = aWorkbook.CreateSheetSafe(sheetName);
        // Freezes columns 0 to 2 and rows 0 to 1, so the branding row, the header and the demand
        // columns stay in view while scrolling across suppliers.
        sheet.CreateFreezePane(3, 2);
        // With three suppliers, the supplier columns are 3, 4 and 5, so lastColumnIndex is 2 + 3 =
        // 5.
        var lastColumnIndex = 2 /*Header, "Type or importance" */ + someSuppliers.Count;
        CreatePoweredByDrabeTiaRow(ref aWorkbook, ref sheet, lastColumnIndex, 0);
        CreateHeaderRow(sheet, someSuppliers);
        AddDemands(sheet, aDocument, someSuppliers);
        SetAutoFilter(sheet, lastColumnIndex);
    }

    private void CreateHeaderRow(ISheet aSheet, List<PTRespondingCompanyViewModel> someSuppliers)
    {
        IRow headerRow = aSheet.CreateRow(1);
        headerRow.HeightInPoints = 30;

        CreateHeaderCell(ref aSheet, in headerRow, 0, 
            _excelStyles.HeaderCellStyle, LocStrings.DemandTable_Header_Section, 3000);
        // The section column is still filled in every demand row but is kept out of view.
        aSheet.SetColumnHidden(0, true);

        CreateHeaderCell(ref aSheet, in headerRow, 1,
            _excelStyles.DemandStatementHeaderCellStyle, LocStrings.DemandTable_Header_DemandStatement, 16000);
        CreateHeaderCell(ref aSheet, in headerRow, 2,
            _excelStyles.HeaderCellStyle, LocStrings.DemandResultsExportExcel_ColumnName_TypeOrImportance, 6000);


        // The lambda captures counter and advances it after each header cell, so the supplier at
        // list position n (from 0) gets column n + 3.
        var counter = 3;
        someSuppliers.ForEach(supplier =>
        {
            CreateHeaderCell(ref aSheet, in headerRow, in counter, 
                _excelStyles.SupplierHeaderCellStyle, supplier.CompanyName, 3000);

            counter += 1;
        });
    }

    private void AddDemands(ISheet aSheet, PTFunctionalDemandDocumentViewModel aDocument, List<PTRespondingCompanyViewModel> someSuppliers)
    {
        var currentRow = 2;

        foreach (PTFunctionalDemandViewModel demand in aDocument.Items)
            AddDemand(aSheet, demand, someSuppliers, ref currentRow);
    }

    private void AddDemand(ISheet aSheet, PTFunctionalDemandViewModel aDemand, List<PTRespondingCompanyViewModel> someSuppliers, ref int aRowIndex)
    {
        IRow demandDataRow = aSheet.CreateRow(aRowIndex);
        ICell demandSectionCell = demandDataRow.CreateCell(0);
        demandSectionCell.CellStyle = _excelStyles.SectionCellStyle;
        demandSectionCell.SetCellValue(aDemand.Section);

        ICell demandStatementCell = demandDataRow.CreateCell(1);
        demandStatementCell.CellStyle = _excelStyles.DemandStatementCellStyle;
        demandStatementCell.SetCellValue(aDemand.Title);

        ICell demandAnswerTypeOrImportanceCell = demandDataRow.CreateCell(2);
        demandAnswerTypeOrImportanceCell.CellStyle = _excelStyles.DemandStatementCellStyle;
        demandAnswerTypeOrImportanceCell.SetCellValue(Root.LanguageManager.Resolve(aDemand.Importance));

        var supplierStartingColumnIndex = 3;

        // When a demand has no responses, no supplier cells are created, and the row holds only
        // its first three columns.
        if (!aDemand.RFQResponses.Items.IsEmpty())
        {
            someSuppliers.ForEach(supplier =>
            {
                var demandScoreCell = (XSSFCell)demandDataRow.CreateCell(supplierStartingColumnIndex);
                // The score is the supplier's latest response points; a value of -1 is given the
                // invalid style.
                var scoreValue = PTFunctionalDemandHelper.GetLatestResponsePoints(in aDemand, supplier.PTUniqueID);
                demandScoreCell.CellStyle = GetScoreWeightStyle(scoreValue)!;
                demandScoreCell.SetCellValue((double)scoreValue);

                supplierStartingColumnIndex += 1;
            });
        }

        // Advancing the shared row index here makes AddDemands put the next demand on the
        // following row.
        aRowIndex += 1;
    }

    private XSSFCellStyle? GetScoreWeightStyle(double aScoreWeight)
    {      
        // A score of -1 marks an entry with no valid value; any other score takes its style from
        // the score colour map.
        if (aScoreWeight != -1)
        {
            var valueColorMap = _excelStyles.ScoreColorMap;
            return CollectionHelpers.GetRampValue(in aScoreWeight, in valueColorMap);
        }

        return _excelStyles.InvalidCellStyle;
    }

    private void SetAutoFilter(ISheet aSheet, int aLastColumnIndex)
    {
        // The filter sits on header row 1 and spans from column 0 to the last supplier column.
        aSheet.SetAutoFilter(new CellRangeAddress(
            1,
            1,
            0,
            aLastColumnIndex));
    }
}
