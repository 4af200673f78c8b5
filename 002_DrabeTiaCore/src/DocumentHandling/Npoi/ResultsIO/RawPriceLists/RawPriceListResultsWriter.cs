/*
 * Builds an Excel workbook with one flat sheet and saves it to a file. The sheet has one row for
 * each pair of price-list article and responding supplier in a procurement project, filled with
 * project, supplier, contact, article and supplier-response values. Export is the only entry
 * point. It creates the workbook, the helper and the styles, sets the shared _sheet and
 * _excelStyles fields, writes the header rows, and then appends data rows from row 2 on. Each
 * price list goes through ExportPriceList, which returns the next free row index. The static
 * constants class provides header column widths keyed by the untranslated header string. Finally
 * all formulas are evaluated and the workbook is written to disk.
 */
using NPOI.SS.Formula;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.RawPriceLists
{
    /// <summary>
    /// Holds per-export state in two fields shared by Export and the private methods, so every
    /// Export call replaces the sheet and styles left over from the previous call.
    /// </summary>
    public class RawPriceListResultsExporter : NpoiExcelIO
    {
        #region Variables
        /// <summary>
        /// The one sheet every header and data row is written to; assigned in Export before
        /// ExportHeaders and ExportPriceList read it, and passed by ref into the inherited
        /// header-cell and banner helpers.
        /// </summary>
        private ISheet _sheet;
        /// <summary>
        /// Styles are built from the current workbook in each Export, because NPOI cell styles
        /// belong to the workbook that created them and cannot be applied to cells of another
        /// workbook.
        /// </summary>
        private ExcelStyles _excelStyles;
        #endregion

        #region Ctor
        /// <summary>
        /// Only forwards the root to the base class; Root is used later to resolve translated
        /// header titles that take arguments.
        /// </summary>
        public RawPriceListResultsExporter(IRoot aRoot) :
            base(aRoot)
        {

        }
        #endregion

        #region MyRegion
        /// <summary>
        /// The project, supplier list and path are passed as read-only references. The output file
        /// exists only after every price list has been laid out, because writing happens once at
        /// the end.
        /// </summary>
        public void Export(in PTProcurementProjectViewModel aProject, in List<PTRespondingCompanyViewModel> someSuppliers, in string aPath)
        {
            var project = aProject.Project;
            IWorkbook workbook = new XSSFWorkbook();

            // The inherited helper is replaced with one bound to this workbook before any cell is
            // created, so base-class helpers called later work on the new workbook rather than on
            // a previous one.
            NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);
            _excelStyles = new ExcelStyles(ref workbook);

            _sheet = workbook.CreateSheetSafe(aProject.ProjectName);

            // Headers take rows 0 and 1, which is why data rows start at index 2 below.
            ExportHeaders(ref workbook);

            var rowNumber = 2;
            // Counts every entry in DocumentsAndPriceLists, including entries that are not price
            // lists, so it stays equal to the entry's position in that list.
            var documentNumber = 0;
            foreach (var document in project.DocumentsAndPriceLists)
            {
                // A document is exported only if its Type says PriceList and it is also really a
                // PTPriceListModel; an entry that passes only one of the two checks is skipped
                // without a row.
                if (document.Type == EPTTypes.PriceList)
                {
                    if (document is PTPriceListModel priceList)
                    {
                        // Rows continue where the previous price list stopped; for example, a
                        // first list with 3 articles and 2 suppliers fills rows 2 to 7 and returns
                        // 8, so the next list starts at row 8.
                        rowNumber = ExportPriceList(priceList, project, someSuppliers, rowNumber, documentNumber);
                    }
                }

                documentNumber++;
            }

            // Runs only after all price lists are laid out, so the file holds the complete sheet.
            EvaluateAndWriteExcel(aPath, workbook);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Loops over articles on the outside and suppliers inside, so rows are grouped by article
        /// with one row per supplier in list order. Entries in ListData that are not
        /// PTPriceArticleInfoModel produce no row. With an empty supplier list, or no article
        /// entries, nothing is written and aRow comes back unchanged. Each supplier's BidManager,
        /// ContractSignee and their Address objects are dereferenced directly, so they must be
        /// non-null for the row to be written.
        /// </summary>
        private int ExportPriceList(in PTPriceListModel aPriceList, in PTProcurementProject aProject, in List<PTRespondingCompanyViewModel> someSuppliers, int aRow, int aDocumentNumber)
        {
            // Local copy of the start row, advanced once per written row and returned as the next
            // free row.
            int row = aRow;

            foreach (var data in aPriceList.ListData)
            {
                if (data is PTPriceArticleInfoModel priceArticle)
                {
                    foreach (var supplier in someSuppliers)
                    {
                        var compId = supplier.PTUniqueID;
                        var companyInfo = supplier.CompanyInfo;
                        var bidManager = supplier.BidManager;
                        var contractSignee = supplier.ContractSignee;

                        // Creating the row 
                        var sheetRow = _sheet.CreateRow(row);
                        // Every data row gets a fixed height of 25 points, whatever its content.
                        sheetRow.HeightInPoints = 25;

                        // PTU #
                        var cell0 = sheetRow.CreateCell(0);
                        // Column indexes 0 to 44 here must match the header columns in
                        // ExportHeaders one to one; moving a column in one method without the
                        // other shifts values under the wrong header.
                        cell0.SetCellValue(aPriceList.Title);
                        cell0.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Project
                        var cell1 = sheetRow.CreateCell(1);
                        cell1.SetCellValue(aProject.ProjectName);
                        cell1.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Price List Weight
                        var cell2 = sheetRow.CreateCell(2);
                        cell2.SetCellValue(aPriceList.Weight);
                        cell2.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Currency
                        var cell3 = sheetRow.CreateCell(3);
                        cell3.SetCellValue(aProject.Currency);
                        cell3.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Purchaser name
                        var cell32 = sheetRow.CreateCell(4);
                        // Project-level values (title, name, weight, currency, purchaser) repeat
                        // on every row, so each row can be read on its own after sorting or
                        // filtering.
                        cell32.SetCellValue(aProject.PurchaserContact.FullName);
                        cell32.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Company name 
                        var cell6 = sheetRow.CreateCell(5);
                        cell6.SetCellValue(companyInfo.CompanyName);
                        cell6.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Vat Number
                        var cell7 = sheetRow.CreateCell(6);
                        cell7.SetCellValue(supplier.VATNumber);
                        cell7.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Company Reg Number
                        var cell8 = sheetRow.CreateCell(7);
                        cell8.SetCellValue(supplier.CompanyRegNumber);
                        cell8.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // DUNS Number
                        var cell9 = sheetRow.CreateCell(8);
                        cell9.SetCellValue(supplier.DUNSNumber);
                        cell9.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Bid Manager name
                        var cell10 = sheetRow.CreateCell(9);
                        cell10.SetCellValue(bidManager.FullName);
                        cell10.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Bid Manager position
                        var cell11 = sheetRow.CreateCell(10);
                        cell11.SetCellValue(bidManager.TitleOrPosition);
                        cell11.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Bid Manager phone number
                        var cell12 = sheetRow.CreateCell(11);
                        cell12.SetCellValue(bidManager.PhoneNumber);
                        // Phone numbers and zip codes, for both the bid manager and the contract
                        // signee (columns 11, 15, 20 and 24), use the text cell style, while every
                        // other data cell uses the general price-list style.
                        cell12.CellStyle = _excelStyles.UnlockedPriceListTextCellStyle;

                        // Bid Manager email
                        var cell13 = sheetRow.CreateCell(12);
                        cell13.SetCellValue(bidManager.Email);
                        cell13.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Bid Manager address 1
                        var cell14 = sheetRow.CreateCell(13);
                        cell14.SetCellValue(bidManager.Address.Address1);
                        cell14.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Bid Manager address 2
                        var cell15 = sheetRow.CreateCell(14);
                        cell15.SetCellValue(bidManager.Address.Address2);
                        cell15.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Bid Manager zip code
                        var cell16 = sheetRow.CreateCell(15);
                        cell16.SetCellValue(bidManager.Address.ZipCode);
                        cell16.CellStyle = _excelStyles.UnlockedPriceListTextCellStyle;

                        // Bid Manager city
                        var cell17 = sheetRow.CreateCell(16);
                        cell17.SetCellValue(bidManager.Address.City);
                        cell17.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Bid Manager country
                        var cell18 = sheetRow.CreateCell(17);
                        cell18.SetCellValue(bidManager.Address.Country);
                        cell18.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Contract Signee name
                        var cell19 = sheetRow.CreateCell(18);
                        cell19.SetCellValue(contractSignee.FullName);
                        cell19.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Contract Signee position
                        var cell20 = sheetRow.CreateCell(19);
                        cell20.SetCellValue(contractSignee.TitleOrPosition);
                        cell20.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Contract Signee  phone number
                        var cell21 = sheetRow.CreateCell(20);
                        cell21.SetCellValue(contractSignee.PhoneNumber);
                        cell21.CellStyle = _excelStyles.UnlockedPriceListTextCellStyle;

                        // Contract Signee  email
                        var cell22 = sheetRow.CreateCell(21);
                        cell22.SetCellValue(contractSignee.Email);
                        cell22.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Contract Signee  address 1
                        var cell23 = sheetRow.CreateCell(22);
                        cell23.SetCellValue(contractSignee.Address.Address1);
                        cell23.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Contract Signee  address 2
                        var cell24 = sheetRow.CreateCell(23);
                        cell24.SetCellValue(contractSignee.Address.Address2);
                        cell24.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Contract Signee  zip code
                        var cell25 = sheetRow.CreateCell(24);
                        cell25.SetCellValue(contractSignee.Address.ZipCode);
                        cell25.CellStyle = _excelStyles.UnlockedPriceListTextCellStyle;

                        // Contract Signee  city
                        var cell26 = sheetRow.CreateCell(25);
                        cell26.SetCellValue(contractSignee.Address.City);
                        cell26.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Contract Signee  country
                        var cell27 = sheetRow.CreateCell(26);
                        cell27.SetCellValue(contractSignee.Address.Country);
                        cell27.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Article number
                        var cell28 = sheetRow.CreateCell(27);
                        cell28.SetCellValue(priceArticle.ArticleNumber);
                        cell28.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Description/Title
                        var cell29 = sheetRow.CreateCell(28);
                        cell29.SetCellValue(priceArticle.Description);
                        cell29.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Target share of total business
                        var cell30 = sheetRow.CreateCell(29);
                        cell30.SetCellValue(priceArticle.TargetShareOfTotalBusiness);
                        cell30.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Target quantity
                        var cell31 = sheetRow.CreateCell(30);
                        // Target quantity, target price, net price and planned delivery are cast
                        // to double so the numeric SetCellValue overload is used and the cells
                        // hold numbers rather than text.
                        cell31.SetCellValue((double)priceArticle.TargetQuantity);
                        cell31.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Quantity conversion
                        var cell32_1 = sheetRow.CreateCell(31);
                        cell32_1.SetCellValue(priceArticle.QuantityConversion);
                        cell32_1.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Ordering unit
                        var cell33 = sheetRow.CreateCell(32);
                        cell33.SetCellValue(priceArticle.OrderingUnit);
                        cell33.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Production unit
                        var cell34 = sheetRow.CreateCell(33);
                        cell34.SetCellValue(priceArticle.ProductionUnit);
                        cell34.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Warehouse
                        var cell35 = sheetRow.CreateCell(34);
                        cell35.SetCellValue(priceArticle.Warehouse);
                        cell35.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Target price
                        var cell36 = sheetRow.CreateCell(35);
                        cell36.SetCellValue((double)priceArticle.TargetPrice);
                        cell36.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Text
                        var cell38 = sheetRow.CreateCell(36);
                        cell38.SetCellValue(priceArticle.Text);
                        cell38.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Line item text
                        var cell40 = sheetRow.CreateCell(37);
                        cell40.SetCellValue(priceArticle.LineItemText);
                        cell40.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                        // Finds this supplier's response to the article. A null RFQResponses, or
                        // no entry whose CompanyId equals the supplier's PTUniqueID, gives null.
                        // With several matching entries only the first is used, and only its
                        // element at index 0.
                        var myResponses = priceArticle.RFQResponses?.ListData.Where(r => r.CompanyId == compId).FirstOrDefault()?[0];
                        // Anything other than a price-article-info response, including null, falls
                        // to the else branch, so every row still gets all 45 cells, with blanks in
                        // columns 38 to 44.
                        if (myResponses is PTRFQPriceArticleInfoResponseModel myPriceArticleResponse) // It is a Price artile Info response
                        {
                            // VendorMaterialNumber
                            var cell43 = sheetRow.CreateCell(38);
                            cell43.SetCellValue(myPriceArticleResponse.VendorMaterialNumber);
                            cell43.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // OrderingPriceUnit
                            var cell44 = sheetRow.CreateCell(39);
                            cell44.SetCellValue(myPriceArticleResponse.OrderingPriceUnit);
                            cell44.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // NetPrice
                            if (myPriceArticleResponse.NetPrice != null)
                            {
                                var cell45 = sheetRow.CreateCell(40);
                                cell45.SetCellValue((double)myPriceArticleResponse.NetPrice.Value);
                                cell45.CellStyle = _excelStyles.UnlockedPriceListCellStyle;
                            }
                            else
                            {
                                var cell45 = sheetRow.CreateCell(40);
                                cell45.SetCellValue(string.Empty);
                                cell45.CellStyle = _excelStyles.UnlockedPriceListCellStyle;
                            }

                            // PlannedDelivery
                            var cell46 = sheetRow.CreateCell(41);
                            // Unlike NetPrice, PlannedDelivery is cast without a null check, so
                            // the response must always carry a value here.
                            cell46.SetCellValue((double)myPriceArticleResponse.PlannedDelivery);
                            cell46.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // FigureOfMerit
                            var cell47 = sheetRow.CreateCell(42);
                            cell47.SetCellValue(myPriceArticleResponse.FigureOfMerit);
                            cell47.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // NormalizationFactor
                            var cell48 = sheetRow.CreateCell(43);
                            cell48.SetCellValue(myPriceArticleResponse.NormalizationFactor);
                            cell48.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // EvaluationValue
                            var cell49 = sheetRow.CreateCell(44);
                            cell49.SetCellValue(myPriceArticleResponse.EvaluationValue);
                            cell49.CellStyle = _excelStyles.UnlockedPriceListCellStyle;
                        }
                        else
                        {
                            // VendorMaterialNumber
                            var cell43 = sheetRow.CreateCell(38);
                            cell43.SetCellValue(string.Empty);
                            cell43.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // OrderingPriceUnit
                            var cell44 = sheetRow.CreateCell(39);
                            cell44.SetCellValue(string.Empty);
                            cell44.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // NetPrice
                            var cell45 = sheetRow.CreateCell(40);
                            cell45.SetCellValue(string.Empty);
                            cell45.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // PlannedDelivery
                            var cell46 = sheetRow.CreateCell(41);
                            cell46.SetCellValue(string.Empty);
                            cell46.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // FigureOfMerit
                            var cell47 = sheetRow.CreateCell(42);
                            cell47.SetCellValue(string.Empty);
                            cell47.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // NormalizationFactor
                            var cell48 = sheetRow.CreateCell(43);
                            cell48.SetCellValue(string.Empty);
                            cell48.CellStyle = _excelStyles.UnlockedPriceListCellStyle;

                            // EvaluationValue
                            var cell49 = sheetRow.CreateCell(44);
                            cell49.SetCellValue(string.Empty);
                            cell49.CellStyle = _excelStyles.UnlockedPriceListCellStyle;
                        }

                        // Advances once per supplier per article; for example, 4 articles and 3
                        // suppliers move row forward by 12.
                        row++;
                    }
                }
            }

            // The returned index is the first row not yet used, which Export passes to the next
            // price list.
            return row;
        }

        /// <summary>
        /// Writes the banner row at index 0 and the column titles in row 1. The column order here
        /// defines the layout that ExportPriceList fills.
        /// </summary>
        private void ExportHeaders(ref IWorkbook aWorkbook)
        {
            // 44 is the index of the last header column; the 45 columns run from 0 to 44 and match
            // the data columns written per row.
            var rowLenght = 44;
            // The sheet field is passed by ref, so the inherited helper works on the same sheet
            // the titles below go to.
            CreatePoweredByDrabeTiaRow(ref aWorkbook, ref _sheet, rowLenght, 0);

            // Row 1 holds the titles, just under the banner row and above the first data row at
            // index 2.
            var row = _sheet.CreateRow(1);

            // PTU #
            int column = 0;
            // This overload looks up the width from the constants table by the untranslated title;
            // titles not in that table get width 0.
            CreateHeaderCell(row, in column, LocStrings.Header_DocumentTitle);

            // Project
            column = 1;
            CreateHeaderCell(row, in column, LocStrings.ProjectProfile_Label_ProjectName);

            // PL Weight
            column = 2;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_PriceListWeight);

            // Currency
            column = 3;
            CreateHeaderCell(row, in column, LocStrings.ProjectProfile_Label_Currency);

            // Purchaser name
            column = 4;
            // The purchaser title and the bid manager and contract signee titles (columns 4 and 9
            // to 26) have no entry in the width table, so they get width 0.
            CreateHeaderCell(row, in column, LocStrings.TenderImport_PurchaserName);

            // Company Name 
            column = 5;
            CreateHeaderCell(row, in column, LocStrings.CommonTableHeader_CompanyName);

            // Vat Number
            column = 6;
            CreateHeaderCell(row, in column, LocStrings.ContactInfo_Label_VATNr);

            // Company Reg Number
            column = 7;
            CreateHeaderCell(row, in column, LocStrings.ContactInfo_Label_CompanyRegNr);

            // DUNS Number
            column = 8;
            CreateHeaderCell(row, in column, LocStrings.ContactInfo_Label_DUNSNr);

            // Bid Manager name
            column = 9;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_BidManagerContactFullName);

            // Bid Manager position
            column = 10;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_BidManagerContactTitlePosition);

            // Bid Manager phone number
            column = 11;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_BidManagerContactPhoneNumber);

            // Bid Manager email
            column = 12;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_BidManagerContactEmail);

            // Bid Manager address 1
            column = 13;
            // The argument overload resolves the title with "1" or "2" filled in, so the two
            // address columns share one translated pattern but get distinct headings.
            CreateHeaderCell(row, in column, LocStrings.TenderImport_BidManagerContactAddress_Set, "1");

            // Bid Manager address 2
            column = 14;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_BidManagerContactAddress_Set, "2");

            // Bid Manager zip code
            column = 15;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_BidManagerContactZipCode);

            // Bid Manager city
            column = 16;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_BidManagerContactCity);

            // Bid Manager country
            column = 17;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_BidManagerContactCountry);

            // Contract Signee name
            column = 18;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_ContractSigneeContactFullName);

            // Contract Signee position
            column = 19;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_ContractSigneeContactTitlePosition);

            // Contract Signee phone number
            column = 20;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_ContractSigneeContactPhoneNumber);

            // Contract Signee email
            column = 21;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_ContractSigneeContactEmail);

            // Contract Signee address 1
            column = 22;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_ContractSigneeContactAddress_Set, "1");

            // Contract Signee address 2
            column = 23;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_ContractSigneeContactAddress_Set, "2");

            // Contract Signee zip code
            column = 24;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_ContractSigneeContactZipCode);

            // Contract Signee city
            column = 25;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_ContractSigneeContactCity);

            // Contract Signee country
            column = 26;
            CreateHeaderCell(row, in column, LocStrings.TenderImport_ContractSigneeContactCountry);

            // Article number
            column = 27;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_ArticleServiceNumber);

            // Description/Title
            column = 28;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_Description);

            // Target share of total business
            column = 29;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_TargetShareTotalBusiness);

            // Target quantity
            column = 30;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_TargetQuantity);

            // Quantity conversion
            column = 31;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_QuantityConversion);

            // Ordering unit
            column = 32;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_OrderingUnit);

            // Production unit
            column = 33;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_ProductionUnit);

            // Warehouse
            column = 34;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_Warehouse);

            // Target price
            column = 35;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_TargetPrice);

            // Text
            column = 36;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_Text);

            // Line item text
            column = 37;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_LineItemText);

            // Vendor material number
            column = 38;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_VendorMaterialNumber);

            // Ordering price unit
            column = 39;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_OrderingPriceUnit);

            // Netprice
            column = 40;
            // Columns 38 to 44 are the supplier-response columns, which ExportPriceList fills from
            // a matching response or leaves blank.
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_Netprice);

            // Planned delivery
            column = 41;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_PlannedDelivery);

            // Figure of merit
            column = 42;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_FigureOfMerit);

            // Normalization
            column = 43;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_Normalization);

            // Evaluation
            column = 44;
            CreateHeaderCell(row, in column, LocStrings.PriceListTable_Header_Evaluation);
        }

        /// <summary>
        /// Delegates to the inherited header-cell builder with the unlocked header style. It passes
        /// the LocString itself, leaving translation to that builder, and takes the width from
        /// RawPriceListResultsExporterConstants.
        /// </summary>
        private ICell CreateHeaderCell(IRow aRow, in int aColumnIndex, LocString aTitle)
        {
            return CreateHeaderCell(ref _sheet, in aRow, in aColumnIndex, _excelStyles.UnlockedHeaderCellStyle, in aTitle, RawPriceListResultsExporterConstants.GetColumnWidthByTitleLocString(aTitle));
        }

        /// <summary>
        /// Resolves the title with its arguments through the root's language manager before
        /// delegating. The resolved text is no longer a LocString key, so it cannot be looked up in
        /// the width table and width 0 is passed instead.
        /// </summary>
        private ICell CreateHeaderCell(IRow aRow, in int aColumnIndex, LocString aTitle, params object[] someTitleArgs)
        {
            int aColWidth = 0;
            return CreateHeaderCell(ref _sheet, in aRow, in aColumnIndex, _excelStyles.UnlockedHeaderCellStyle, Root.LanguageManager.Resolve(aTitle, someTitleArgs), in aColWidth);
        }

        /// <summary>
        /// Evaluates every formula cell first, so any formula in the workbook is saved with a
        /// computed result. It then writes to a stream opened with FileMode.Create, which creates
        /// the file or truncates an existing one.
        /// </summary>
        private void EvaluateAndWriteExcel(in string aFilePath, IWorkbook aWorkbook)
        {
            BaseFormulaEvaluator.EvaluateAllFormulaCells(aWorkbook);
            // The using block closes the file stream even if Write throws, so the file handle is
            // not left open after a failed export.
            using (FileStream file = new FileStream(aFilePath, FileMode.Create))
            {
                aWorkbook.Write(file);
            }
        }
        #endregion
    }

    /// <summary>
    /// Static lookup data for this exporter; its header-width table is read by CreateHeaderCell
    /// through GetColumnWidthByTitleLocString.
    /// </summary>
    internal static class RawPriceListResultsExporterConstants
    {
        internal const int CompensateStartsWithZero = 1;

        internal const int TopHeaderHeightInPoints = 30;

        internal const int TopHeaderHeightInPointsLower = 25;

        /// <summary>
        /// 45 equals the number of header columns, indexes 0 to 44, written by ExportHeaders.
        /// </summary>
        internal const int TopHeaderLength = 45;

        /// <summary>
        /// Keys are untranslated LocString values, so lookups depend on LocString equality, and a
        /// title is matched whatever language it is later shown in. The collection initializer
        /// calls Add for each entry, so a duplicate key would throw when the class is first used.
        /// </summary>
        private static readonly Dictionary<LocString, int> TableHeadersWidth = new Dictionary<LocString, int>()
        {
            //----------------------------------------------------------------------------
            // Header columns
            //-----------------------------------------------------------------------------
            {LocStrings.Header_DocumentTitle, 4000 },


            // General columns
            {LocStrings.ProjectProfile_Label_ProjectName, 4000 },
            {LocStrings.PriceListTable_Header_PriceListWeight, 4000 },
            {LocStrings.ProjectProfile_Label_Currency, 4000 },

            // Supplier Company Columns
            {LocStrings.CommonTableHeader_CompanyName, 4000 },
            {LocStrings.ContactInfo_Label_VATNr, 4000 },
            {LocStrings.ContactInfo_Label_CompanyRegNr, 8000 },
            {LocStrings.ContactInfo_Label_DUNSNr, 4000 },

            // PQ Table Columns
            {LocStrings.PriceListTable_Header_ArticleServiceNumber, 4000 },
            {LocStrings.PriceListTable_Header_Description, 16000 },
            {LocStrings.PriceListTable_Header_TargetShareTotalBusiness, 4000 },
            {LocStrings.PriceListTable_Header_TargetQuantity, 4000 },
            {LocStrings.PriceListTable_Header_QuantityConversion, 4000 },
            {LocStrings.PriceListTable_Header_OrderingUnit, 4000 },
            {LocStrings.PriceListTable_Header_ProductionUnit, 4000 },
            {LocStrings.PriceListTable_Header_Warehouse, 4000 },
            {LocStrings.PriceListTable_Header_TargetPrice, 4000 },
            {LocStrings.PriceListTable_Header_Text, 8000},
            {LocStrings.PriceListTable_Header_LineItemText, 8000 },


            // Price Article Info Columns
            {LocStrings.PriceListTable_Header_VendorMaterialNumber, 4000 },
            {LocStrings.PriceListTable_Header_OrderingPriceUnit, 4000 },
            {LocStrings.PriceListTable_Header_Netprice, 4000 },
            {LocStrings.PriceListTable_Header_PlannedDelivery, 4000},
            {LocStrings.PriceListTable_Header_FigureOfMerit, 4000 },
            {LocStrings.PriceListTable_Header_Normalization, 4000 },
            {LocStrings.PriceListTable_Header_Evaluation, 4000 },
        };

        /// <summary>
        /// Returns the width stored for the given title, or 0 when the title has no entry; for
        /// example, Description gives 16000 and PurchaserName gives 0.
        /// </summary>
        internal static int GetColumnWidthByTitleLocString(LocString aTitleLocString)
        {
            int result = 0;
            if (TableHeadersWidth.ContainsKey(aTitleLocString))
            {
                result = TableHeadersWidth[aTitleLocString];
            }

            return result;
        }
    }
}
