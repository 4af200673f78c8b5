/*
 * Builds an .xlsx workbook with one sheet per price list document. Each row holds an article
 * number and its description, then one net price cell per supplier, coloured by that response's
 * weight. Export creates the workbook, the helper and the style set, then CreateSheet writes the
 * branding row at row 0, the header at row 1, one row per article from row 2 on, and an auto
 * filter. Supplier columns start at index 2 and follow the supplier list order. A response is
 * matched to a supplier through CompanyId and CompanyInfo.PTUniqueID, and only the first entry of
 * that response list is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.PriceLists
{
    public sealed class PriceListResultsExporter(IRoot aRoot) : NpoiExcelIO(aRoot)
    {
        private PriceListResultsExporterExcelStyles _excelStyles;

        /// <summary>
        /// Each document is cast to PTPriceListViewModel, so any other type throws
        /// InvalidCastException before the file is written. The style set is built on this workbook
        /// first, because cell styles belong to the workbook that created them.
        /// </summary>
        public void Export(List<IPTDocumentViewModel> somePriceListDocuments, List<PTRespondingCompanyViewModel> someSuppliers, string aFilePath)
        {
            IWorkbook workbook = new XSSFWorkbook();
            NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);
            _excelStyles = new PriceListResultsExporterExcelStyles(in workbook);

            somePriceListDocuments.ForEach(document => CreateSheet(ref workbook, someSuppliers, (PTPriceListViewModel)document));
            EvaluateAndWriteExcel(aFilePath, workbook);
        }

        private void CreateSheet(ref IWorkbook aWorkbook, List<PTRespondingCompanyViewModel> someSuppliers, PTPriceListViewModel aDocument)
        {
            // The document title is used unchanged as the sheet name.
            var sheetName = aDocument.Title;
            var sheet = aWorkbook.CreateSheetSafe(sheetName);
            // Freezes columns 0 and 1 and rows 0 and 1, so the article number, the description and
            // the header stay in view.
            sheet.CreateFreezePane(2, 2);
            // With three suppliers, the supplier columns are 2, 3 and 4, so lastColumnIndex is 1 +
            // 3 = 4.
            var lastColumnIndex = 1 /*Article number, Description*/ + someSuppliers.Count;
            CreatePoweredByDrabeTiaRow(ref aWorkbook, ref sheet, lastColumnIndex, 0);
            CreateHeaderRow(sheet, someSuppliers);
            AddPriceResults(sheet, aDocument, someSuppliers);
            SetAutoFilter(sheet);
        }

        private void CreateHeaderRow(ISheet aSheet, List<PTRespondingCompanyViewModel> someSuppliers)
        {
            IRow headerRow = aSheet.CreateRow(1);
            headerRow.HeightInPoints = 30f;

            CreateHeaderCell(ref aSheet, in headerRow, 0,
                _excelStyles.HeaderCellStyle, LocStrings.PriceListTable_Header_ArticleServiceNumber, 8000);
            CreateHeaderCell(ref aSheet, in headerRow, 1,
                _excelStyles.HeaderCellStyle, LocStrings.PriceListTable_Header_Description, 16000);

            // The lambda captures counter and increments it, so the supplier at list position n
            // (from 0) gets header column n + 2.
            var counter = 2;
            someSuppliers.ForEach(supplier =>
            {
                CreateHeaderCell(ref aSheet, in headerRow, in counter,
                    _excelStyles.HeaderCellStyle, supplier.CompanyName, 3000);

                counter += 1;
            });
        }

        private void AddPriceResults(ISheet aSheet, PTPriceListViewModel aDocument, List<PTRespondingCompanyViewModel> someSuppliers)
        {
            var currentRow = 2;

            foreach (PTPriceArticleInfoViewModel priceArticleInfo in aDocument.Items)
                AddPriceResultItem(aSheet, priceArticleInfo, someSuppliers, ref currentRow);
        }

        private void AddPriceResultItem(ISheet aSheet, PTPriceArticleInfoViewModel anArticleInfo,
            List<PTRespondingCompanyViewModel> someSuppliers, ref int aRowIndex)
        {
            IRow priceItemRow = aSheet.CreateRow(aRowIndex);

            ICell articleNumberCell = priceItemRow.CreateCell(0);
            articleNumberCell.CellStyle = _excelStyles.ArticleNumberCellStyle;
            articleNumberCell.SetCellValue(anArticleInfo.ArticleNumber);

            ICell descriptionCell = priceItemRow.CreateCell(1);
            descriptionCell.CellStyle = _excelStyles.DescriptionCellStyle;
            descriptionCell.SetCellValue(anArticleInfo.Description);

            // Without RFQResponses, the row keeps only its first two cells. Otherwise every
            // supplier gets a cell, including one that has no response.
            if (anArticleInfo.PriceArticleInfo.RFQResponses is not null)
            {
                var columnIndex = 2;

                someSuppliers.ForEach(supplier =>
                {
                    // FirstOrDefault yields null when the supplier has no response list, and
                    // CreateSupplierResponseCell turns that into a blank cell.
                    var supplierResponseList = anArticleInfo.PriceArticleInfo.RFQResponses.ListData.FirstOrDefault(r => r.CompanyId == supplier.CompanyInfo.PTUniqueID);
                    CreateSupplierResponseCell(supplierResponseList, priceItemRow, ref columnIndex);
                });
            }

            aRowIndex += 1;
        }

        private void CreateSupplierResponseCell(PTRFQSingleCompanyResponseListModel aSupplierResponseList, IRow aPriceItemRow, ref int aColumnIndex)
        {
            // The cell is created and the column index advanced in every case. A missing response
            // therefore leaves a grey blank cell, and later suppliers stay under their own header.
            var scoreCell = (XSSFCell)aPriceItemRow.CreateCell(aColumnIndex);

            // Blank styling applies when there is no list, when its first entry is not a price
            // article response, or when that response has no net price. The ?. operator sends a
            // null list into this branch.
            if (aSupplierResponseList?[0] is not PTRFQPriceArticleInfoResponseModel responseModel || 
                !responseModel.NetPrice.HasValue)
            {
                scoreCell.CellStyle = _excelStyles.BlankCellStyle!;
            }
            else
            {
                // The value shown is the net price, while the colour comes from the response's
                // weight.
                scoreCell.CellStyle = GetScoreWeightCellStyle(responseModel.Weight)!;
                scoreCell.SetCellValue((double)responseModel.NetPrice.Value);
            }

            aColumnIndex += 1;
        }

        private XSSFCellStyle GetScoreWeightCellStyle(double aScoreWeight)
        {
            // A weight of -1 marks an invalid response, which gets a black fill with white text.
            if (aScoreWeight == -1)
                return _excelStyles.InvalidCellStyle;

            var valueColorMap = _excelStyles.PriceListItemScoreColorMap;
            return CollectionHelpers.GetRampValue(in aScoreWeight, in valueColorMap);
        }

        private void CreateRule(ISheet aSheet)
        {
            var rule1 = (XSSFConditionalFormattingRule)((XSSFSheetConditionalFormatting)aSheet.SheetConditionalFormatting).CreateConditionalFormattingColorScaleRule();
            var colorScaleFmt = rule1.CreateColorScaleFormatting();
            colorScaleFmt.CreateThreshold().RangeType = RangeType.MIN;

            var middleThreshold = colorScaleFmt.CreateThreshold();
            middleThreshold.RangeType = RangeType.PERCENTILE;
            middleThreshold.Value = 50;

            colorScaleFmt.CreateThreshold().RangeType = RangeType.MAX;
            var colors = colorScaleFmt.Colors;
            ((XSSFColor)colors[0]).Indexed = IndexedColors.Green.Index;
            ((XSSFColor)colors[1]).Indexed = IndexedColors.Yellow.Index;
            ((XSSFColor)colors[2]).Indexed = IndexedColors.Red.Index;

            List<CellRangeAddress> regions = [new (2, 2, 1, 5)];
            aSheet.SheetConditionalFormatting.AddConditionalFormatting(regions.ToArray(), rule1);
        }

        private void SetAutoFilter(ISheet aSheet)
        {
            // The filter sits on header row 1 and covers only the article number and description
            // columns.
            aSheet.SetAutoFilter(new CellRangeAddress(1, 1,
                /*First column*/ 0, /*Last column*/ 1));
        }
    }
}
