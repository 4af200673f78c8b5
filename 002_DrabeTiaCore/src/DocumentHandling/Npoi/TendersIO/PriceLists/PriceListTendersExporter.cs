/*
 * Writes one price list as a protected sheet into a workbook that the caller supplies. Item rows
 * are written from row 3 downward, using the supplier's latest response values in a revision and
 * the price list's own values otherwise. The two header rows are built after the items. The later
 * steps all read the second header row's cell count to place the revision column, the branding
 * row, the unlocked comment columns and the end border, so the calls in
 * CreateAndInsertPriceListSheet must stay in their current order. The sheet, header rows, styles
 * and revision flag are fields that each call overwrites.
 */
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;

namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.PriceLists
{
    public class PriceListTendersExporter : NpoiExcelIO
    {
        #region Private fields
        /// <summary>
        /// Rebuilt on each call from the workbook being written, so its cell styles always belong
        /// to that workbook.
        /// </summary>
        private ExcelStyles _excelStyles;
        private PriceListTendersConstants _constants;
        /// <summary>
        /// Current sheet.
        /// </summary>
        private ISheet _sheet;
        /// <summary>
        /// Premade header rows for PriceList.
        /// </summary>
        private IRow _firstHeaderRow;
        /// <summary>
        /// The column-title row. Its LastCellNum decides where the revision, branding, comment and
        /// border cells go.
        /// </summary>
        private IRow _secondHeaderRow;

        /// <summary>
        /// True when a supplier is given, meaning a revision export. It selects response values in
        /// item rows and adds the evaluation column.
        /// </summary>
        private bool _isRevision;
        #endregion



        public PriceListTendersExporter(IRoot aRoot) : base(aRoot)
        {
            _constants = new();
        }

        /// <summary>
        /// Appends a provided price list on to a standard RFQ form.
        /// </summary>
        /// <param name="aWorkbook"></param>
        /// <param name="aPriceList"></param>
        /// <param name="aSupplier"></param>
        /// <param name="shouldProtectSheet"></param>
        public void CreateAndInsertPriceListSheet(ref IWorkbook aWorkbook, in PTPriceListViewModel aPriceList, in PTRespondingCompanyViewModel aSupplier, bool shouldProtectSheet = true)
        {
            // Both helpers are recreated for the current workbook, because one exporter instance
            // is reused across exports and workbooks.
            NpoiExcelHelper = new(ref aWorkbook, Root);
            _excelStyles = new(ref aWorkbook);

            _isRevision = aSupplier is not null;

            _sheet = CreateAndInitializeSheet(ref aWorkbook, aPriceList, shouldProtectSheet);

            // 1 + 2 gives row 3 for the first item. Rows 1 and 2 are left for the headers, which
            // are created afterwards.
            int startRowCounter = PriceListTendersConstants.PriceListDocumentRowCounterOffset + 2;

            // The counter is passed by ref, so after this call it points one past the last item
            // row. It is not read again.
            InsertPriceItems(ref startRowCounter, aPriceList, in aSupplier);
            CreateAndInsertHeaderRows(in aPriceList);

            // Must follow CreateAndInsertHeaderRows, because it writes into both header rows at
            // column 15.
            if (_isRevision)
            {
                InsertRevisionHeaders();
            }

            // The branding row, the unlocked columns and the border all take their range from the
            // header row's LastCellNum. It is 15 for a tender and 16 for a revision.
            CreateAndInsertPoweredByDrabeTiaRow(ref aWorkbook);
            UnlockUserCommentCells();
            // Must come after UnlockUserCommentCells. Adding the border cell raises the second
            // header row's LastCellNum by one, which would move the unlocked column range one to
            // the right.
            AddBorderToEndOfHeaderRows();
        }

        private ISheet CreateAndInitializeSheet(ref IWorkbook aWorkbook, in PTPriceListViewModel aPriceList, bool shouldProtectSheet)
        {
            // Grab a unique sheet name and initialize the sheet
            string sheetName = GetNextSheetName(aWorkbook, aPriceList.Title);
            // The sheet is named by GetNextSheetName, which is given the price-list title. Sheet
            // protection uses the password from application settings.
            ISheet thisSheet = aWorkbook.CreateSheetSafe(sheetName);
            if (shouldProtectSheet)
            {
                thisSheet.ProtectSheet(Root.ApplicationViewModel.AppSettings.ExcelSheetPassword);
            }
            thisSheet.DisplayGridlines = false;
            thisSheet.CreateFreezePane(
                                PriceListTendersConstants.FreezePriceListPaneRange[0],
                                PriceListTendersConstants.FreezePriceListPaneRange[1],
                                PriceListTendersConstants.FreezePriceListPaneRange[2],
                                PriceListTendersConstants.FreezePriceListPaneRange[3]);
           
            return thisSheet;
        }

        private void InsertPriceItems(ref int aRowCounter, PTPriceListViewModel aPriceList, in PTRespondingCompanyViewModel aSupplier)
        {
            // Only price articles are allowed. Any other item type aborts the export with
            // InvalidOperationException. Each item takes one row, in list order.
            foreach (PTViewModelBase modelBase in aPriceList.Items)
            {
                 if (modelBase is PTPriceArticleInfoViewModel priceItem)
                 {
                     InsertPriceItem(aRowCounter, in priceItem, in aSupplier);
                 }
                 else
                 {
                     throw Root.ExceptionFactory.CreateException<InvalidOperationException>(LocStrings.Exception_ObjectOfWrongType);
                 }

                aRowCounter++;
            }
        }

        private void InsertPriceItem(in int aRowCounter, in PTPriceArticleInfoViewModel aPriceItem, in PTRespondingCompanyViewModel aSupplier)
        {
            // For a revision, this uses the supplier's latest response for the item, found by its
            // unique ID. If the supplier has no response list, the null-conditional gives null and
            // the row falls back to the item's own values.
            PTRFQPriceArticleInfoResponseViewModel aRfqPriceArticleInfoResponse = _isRevision ? aPriceItem.RFQResponses.GetSingleCompanyResponseList(aSupplier.PTUniqueID)?.LatestRevision : null;
            bool hasRFQAnswers = aRfqPriceArticleInfoResponse is not null;

            // Styles alternate by row number. The first item row, 3, is odd, so it gets the
            // alternating styles, and row 4 gets the plain ones. Columns 2, 5, 6 and 11 use the
            // Unlocked styles, and the other written columns use the Locked ones.
            ICellStyle underlyingStyle = aRowCounter % 2 == 0 ? _excelStyles.LockedPriceListCellStyle : _excelStyles.LockedAlternatingPriceListCellStyle;
            ICellStyle lockedStyle = aRowCounter % 2 == 0 ? _excelStyles.UnlockedPriceListCellStyle : _excelStyles.UnlockedAlternatingPriceListCellStyle;

            IRow thisRow = _sheet.CreateRow(aRowCounter);

            thisRow.CreateCell(0, aPriceItem.ArticleNumber, underlyingStyle);              // Article number
            thisRow.CreateCell(1, aPriceItem.Description, underlyingStyle);                // Description

            // Each of these columns shows the supplier's answered value when a response exists,
            // and the project's value otherwise.
            string vendorMaterialNumber = hasRFQAnswers ? aRfqPriceArticleInfoResponse.VendorMaterialNumber : aPriceItem.VendorMaterialNumber;
            thisRow.CreateCell(2, vendorMaterialNumber, lockedStyle);                      // Vendor Material number

            // Columns 3, 7–10 and 12–14 are not written in item rows. Their headers are hidden.
            thisRow.CreateCell(4, aPriceItem.TargetQuantity, underlyingStyle);             // Target Quantity

            string ordPriceUnit = hasRFQAnswers ? aRfqPriceArticleInfoResponse.OrdPriceUnit : aPriceItem.OrdPriceUnit;
            thisRow.CreateCell(5, ordPriceUnit, lockedStyle);                              // Ordering Price Unit

            decimal? pricePerUnit = hasRFQAnswers ? aRfqPriceArticleInfoResponse.NetPrice : aPriceItem.NetPrice;
            thisRow.CreateCell(6, pricePerUnit, lockedStyle);

            int plannedDelivery = hasRFQAnswers ? aRfqPriceArticleInfoResponse.PlannedDelivery : aPriceItem.PlannedDelivery;
            thisRow.CreateCell(11, plannedDelivery, lockedStyle);                          // Planned Delivery

            // Column 15 is only filled when a response exists, which can only happen in a
            // revision.
            if (aRfqPriceArticleInfoResponse is not null)
            {
                thisRow.CreateCell(15, aRfqPriceArticleInfoResponse.ResponseToComment, underlyingStyle);   // RFQ response to comment
            }
        }

        /// <summary>
        /// Creates and inserts the two-row header and formats header cells. 
        /// </summary>
        private void CreateAndInsertHeaderRows(in PTPriceListViewModel aPriceList)
        {
            // Index tracker
            int cellIndex = 0;

            // First row instance
            _firstHeaderRow = _sheet.CreateRow(1);
            // Row 1 holds only the price-list title in cell 0 at this point. Its other cells are
            // added by later steps.
            _firstHeaderRow.HeightInPoints = 30;
            _firstHeaderRow.CreateCell(0, aPriceList.Title, _excelStyles.TopHeaderCellStyle);

            // Second row instance is necessary for filtering.
            _secondHeaderRow = _sheet.CreateRow(2);

            // Create headers for each column
            CreateHeaderCell(cellIndex, _excelStyles.LockedHeaderCellStyle);                                                 // Article number
            // Each header cell's title comes from the constants by this index, so cellIndex must
            // match the column the item rows write to.
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.LockedHeaderCellStyle, PriceListTendersConstants.PriceListDescriptionColumnWidth);   // Description
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.UnlockedItalicHeaderCellStyle);                                         // Vendor Material number
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.LockedHeaderCellStyle);                                                 // Target Share total Business
            // Target Share is hidden. Target Quantity, which follows, is explicitly set visible.
            _sheet.SetColumnHidden(cellIndex, true);
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.LockedHeaderCellStyle);                                                 // Target Quantity
            _sheet.SetColumnHidden(cellIndex, false);
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.UnlockedItalicHeaderCellStyle);                                         // Ordering Price Unit
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.UnlockedItalicHeaderCellStyle);                                         // Net price
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.UnlockedItalicHeaderCellStyle);                                         // Quantity conversion
            _sheet.SetColumnHidden(cellIndex, true);
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.UnlockedItalicHeaderCellStyle);                                         // Ordering Unit
            _sheet.SetColumnHidden(cellIndex, true);
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.LockedHeaderCellStyle);                                                 // Production Unit
            _sheet.SetColumnHidden(cellIndex, true);
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.LockedHeaderCellStyle);                                                 // Storage/warehouse
            _sheet.SetColumnHidden(cellIndex, true);
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.UnlockedItalicHeaderCellStyle);                                         // Planned delivery (days)
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.LockedHeaderCellStyle);                                                 // Target Price
            _sheet.SetColumnHidden(cellIndex, true);
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.UnlockedItalicHeaderCellStyle);                                         // Text
            _sheet.SetColumnHidden(cellIndex, true);
            cellIndex++;
            CreateHeaderCell(cellIndex, _excelStyles.UnlockedItalicHeaderCellStyle);                                         // Line Item Text
            // The last index is 14, so the second row's LastCellNum is 15 when this method
            // returns.
            _sheet.SetColumnHidden(cellIndex, true);
        }

        /// <summary>
        /// Inserts rows and formats header cells relevant to RFQ revisions. 
        /// </summary>
        private void InsertRevisionHeaders()
        {
            // Column 15 continues right after the base headers. Its title in row 2 comes from the
            // constants, and its label in row 1 is resolved here.
            int cellIndex = 15;
            string evaluationLabel;

            CreateHeaderCell(cellIndex, _excelStyles.LockedHeaderWithLeftBorderCellStyle);            // Successful

            evaluationLabel = Root.LanguageManager.Resolve(LocStrings.TenderEvaluation_Header_Evaluation);
            _firstHeaderRow.CreateCell(cellIndex, evaluationLabel, _excelStyles.TopHeaderWithLeftBorderCellStyle);
        }

        #region Write Excel-file
        private void CreateAndInsertPoweredByDrabeTiaRow(ref IWorkbook aWorkbook)
        {
            // FirstCellNum is 0 and LastCellNum is one past the last header. For example, in a
            // tender this passes a begin index of 0 and an end index of 14, with the end index
            // placed first.
            int beginIndex = _secondHeaderRow.FirstCellNum;
            int endIndex = _secondHeaderRow.LastCellNum - 1;
            CreatePoweredByDrabeTiaRow(ref aWorkbook, ref _sheet, endIndex, beginIndex);
        }

        /// <summary>
        /// Only make the "user comment cells" unlocked
        /// </summary>
        private void UnlockUserCommentCells()
        {
            // The value is 15 for a tender and 16 for a revision, so the first unlocked comment
            // column sits just after the last header column.
            short cellStart = _secondHeaderRow.LastCellNum;
            
            // Re-creating each row 1 cell from column 1 on applies the editable style and keeps
            // any existing text. Missing cells become empty. Column 0, the title, keeps its style.
            // In a revision this also restyles the evaluation label at column 15, keeping its
            // text.
            for (int i = 1; i <= cellStart - 1; i++)
            {
                 var cell = _firstHeaderRow.GetCell(i);
                 _firstHeaderRow.CreateCell(i, cell?.StringCellValue, _excelStyles.EditableTopHeaderCellStyle);
            }

            const int numOfNewColumns = 5;
            const int newColumnWidth = 12800;

            // For a tender this covers columns 15 to 19. SetColumnWidth uses units of 1/256 of a
            // character, so 12800 is 50 characters.
            for (int i = cellStart; i < cellStart + numOfNewColumns; i++)
            {
                _sheet.SetDefaultColumnStyle(i, _excelStyles.UnlockedCellStyle);
                _sheet.SetColumnWidth(i, newColumnWidth);
            }
        }

        /// <summary>
        /// Simple function to help write the pretty border-line in Excel, that lets you know where the header cells end. 
        /// </summary>
        private void AddBorderToEndOfHeaderRows()
        {
            short cellStart = _secondHeaderRow.LastCellNum;

            // The border cell goes in the first column after the last header in both rows. This
            // call raises the second row's LastCellNum by one.
            _firstHeaderRow.CreateCell(cellStart, _excelStyles.EndOfHeaderRowCellStyle);
            _secondHeaderRow.CreateCell(cellStart, _excelStyles.EndOfHeaderRowCellStyle);
        }
        #endregion Write End

        /// <summary>
        /// This overload fills in the sheet, the second header row and the title for the index,
        /// then calls the base overload. The default width comes from the constants.
        /// </summary>
        private ICell CreateHeaderCell(in int aCellIndex, in ICellStyle aCellStyle, in int aColumnWidth = PriceListTendersConstants.PriceListStandardColumnWidth)
        {
            LocString locString = _constants.GetTitleAsLocStringFromColumnIndexInPriceList(aCellIndex);
            var ret = CreateHeaderCell(ref _sheet, in _secondHeaderRow, in aCellIndex, aCellStyle, locString, in aColumnWidth);
            return ret;
        }
    }
}
