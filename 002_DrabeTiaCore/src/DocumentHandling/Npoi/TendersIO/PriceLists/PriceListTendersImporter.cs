/*
 * Checks and reads a tenderer's filled-in price list worksheet against the price list document it
 * was made from. Validate sets the Excel helper from the sheet's workbook and compares the sheet
 * with the model row by row. Edited read-only cells become errors, empty editable cells become
 * information, and a row-count mismatch becomes an error or a warning. Import then walks the
 * document's ListData and turns each sheet row into an RFQ response for the given company, reading
 * cells through that same helper. Within this class the helper is assigned only in Validate, so
 * Validate runs before Import on the same instance. Both methods read data from sheet row 3
 * onward, with entry x on row 3 + x.
 */
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;

#nullable enable
namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.PriceLists
{
internal class PriceListTendersImporter : NpoiExcelIO
    {
        #region constants
        private const bool ShouldIncludeExtraData = false;
        #endregion
        #region life cycle
        public PriceListTendersImporter(IRoot aRoot) : base(aRoot) { }
        #endregion
        #region import pricelist document from the tenderers to the contracting authority
        /// <summary>
        /// Returns the messages without throwing for content problems. It throws only when the
        /// document is null or not a price list. Errors, Warnings and Information each get a title
        /// heading at the front whenever they are non-empty. aProject is not read here.
        /// </summary>
        public ValidationObjectTendersImport Validate(ref PTProcurementProject aProject, PTDocumentModel aPriceListDocument, ISheet aSheet, PTCompanyInfoModel aCompanyInfo)
        {
            var xWorkbook = aSheet.Workbook;
            // The helper is rebuilt from this sheet's workbook on every call, and Import later
            // reads its cells through the same helper.
            NpoiExcelHelper = new NpoiExcelHelper(ref xWorkbook, Root);
            var xIncludeExtraData = false;
            var xResult = new ValidationObjectTendersImport(aSheet.SheetName);
            var xDoesCompanyExist = aCompanyInfo != null;

            var xShouldResultInWarning = false;
            var xShouldResultInError = false;
            
            if (aPriceListDocument == null || aPriceListDocument.Type != EPTTypes.PriceList) { throw Root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument); }

            // The first three physical rows are taken as header rows, and the title is read from
            // row 1. For example, 13 physical rows give 10 data rows. If ListData has 8 entries,
            // the loop is cut to 8 and a warning is flagged for later. If ListData has 12 entries,
            // an error is added now and the loop covers the 10 rows that exist.
            var xMaxRow = aSheet.PhysicalNumberOfRows - 3;
            if(aPriceListDocument.ListData.Count != xMaxRow)
            {
                if(xMaxRow > aPriceListDocument.ListData.Count)
                {
                    xMaxRow = aPriceListDocument.ListData.Count;
                    xShouldResultInWarning = true;
                }
                else
                {
                    xResult.Errors.Add(new(LocStrings.TenderImport_Validation_NumberOfRowsMismatch));
                }
            }

            // The title comparison uses IsTantamount, not exact equality, and a difference only
            // gives a warning.
            var xTitleValue = aSheet.GetRow(1).GetCell(0);
            if(!NpoiExcelHelper.ConvertCellToString(xTitleValue).IsTantamount(aPriceListDocument.Title))
            {
                xResult.Warnings.Add(new(LocStrings.TenderImport_Validation_ModifiedReadonlyData, LocStrings.CommonLabel_Title));
            }

            for (int x = 0; x < xMaxRow; x++)
            {
                #region init
                var xIRow = aSheet.GetRow(3 + x);
                // Turns the zero-based row index into a one-based number for messages. For
                // example, x = 0 reads row index 3 and is shown as row 4.
                var xRowNumber = 3 + x + 1; // for display only

                var xPriceArticle = aPriceListDocument.ListData[x] as PTPriceArticleInfoModel;

                PTRFQResponseModel? xResponseDisplay = null;
                // Only when a company is given: that company's last response on this article
                // supplies the expected comment reply checked further down.
                if (xDoesCompanyExist) { xResponseDisplay = xPriceArticle.RFQResponses == null ? null : ModelMethods.GetLastResponseByCompanyId(xPriceArticle.RFQResponses, aCompanyInfo!.PTUniqueID); }

                var xArticleNumberCell = xIRow.GetCell(0);
                var xDescriptionCell = xIRow.GetCell(1);
                var xVendorNumberCell = xIRow.GetCell(2);
                var xTargetShareOfTotalBusinessCell = xIRow.GetCell(3);
                var xTargetQuantityCell = xIRow.GetCell(4);
                var xPriceUnitQuantityCell = xIRow.GetCell(5);
                var xNetPriceCell = xIRow.GetCell(6);
                var xGrossPriceCell = xIRow.GetCell(7);
                var xTaxCodeCell = xIRow.GetCell(8);
                var xProductionUnitCell = xIRow.GetCell(9);
                var xWareHouseCell = xIRow.GetCell(10);
                var xDeliveryTimeCell = xIRow.GetCell(11);
                var xTargetPriceCell = xIRow.GetCell(12);
                var xEvaluationCommentCell = xIRow.GetCell(13);
                var xResponseToEvaluationCommentCell = xIRow.GetCell(14);

                var xErrors = new List<object>();
                #endregion
                #region validation readonly
                if (!xPriceArticle.ArticleNumber.IsTantamount(NpoiExcelHelper.ConvertCellToString(xArticleNumberCell)))
                {
                    xErrors.Add(LocStrings.PriceListTable_Header_ArticleServiceNumber_Full);
                }
                if (!xPriceArticle.Description.IsTantamount(NpoiExcelHelper.ConvertCellToString(xDescriptionCell)))
                {
                    xErrors.Add(LocStrings.PriceListTable_Header_Description);
                }

                var xTargetShareOfTotalBusiness = xPriceArticle.TargetShareOfTotalBusiness;
                var xCellTargetShareOfTotalBusiness = NpoiExcelHelper.ConvertCellToNumber<double>(xTargetShareOfTotalBusinessCell, false, 0.0d);

                // A missing target-quantity cell skips this check rather than counting as zero. An
                // existing cell is converted with 0 as the fallback and compared exactly.
                if(xTargetQuantityCell != null && xPriceArticle.TargetQuantity != NpoiExcelHelper.ConvertCellToNumber<int>(xTargetQuantityCell, false, 0))
                {
                    xErrors.Add(LocStrings.PriceListTable_Header_TargetQuantity_Full);
                }

                var xProductionUnit = xPriceArticle.ProductionUnit;
                var xCellProductionUnit = NpoiExcelHelper.ConvertCellToString(xProductionUnitCell);
                xProductionUnit.IsTantamount(xCellProductionUnit);

                var xWarehouse = xPriceArticle.Warehouse;
                var xCellWarehouse = NpoiExcelHelper.ConvertCellToString(xWareHouseCell);
                xWarehouse.IsTantamount(xCellWarehouse);

                var xTargetPrice = xPriceArticle.TargetPrice;
                var xCellTargetPrice = NpoiExcelHelper.ConvertCellToNumber<decimal>(xTargetPriceCell, false, 0.0M);
                _ = xTargetPrice != xCellTargetPrice;

                #region validate comment and response
                if (xDoesCompanyExist)
                {
                    // The comment is read from column 15, which is outside the cells 0 to 14
                    // fetched above. It must match the company's last ResponseToComment, and a
                    // null response compares as null.
                    var xComment = NpoiExcelHelper.GetCellValueString(xIRow, 15);
                    if (!(xResponseDisplay?.ResponseToComment).IsTantamount(xComment))
                    {
                        xErrors.Add(LocStrings.PriceListTable_Header_EvaluationComment);
                    }
                }
                #endregion
                // All read-only differences on a row are collected into one bulleted error for
                // that row. Any such row also sets the flag that later turns a row-count warning
                // into an error.
                if (xErrors.Count > 0)
                {
                    xShouldResultInError = true;
                    xResult.Errors.Add(new(LocStrings.TenderImport_Validation_ModifiedReadonlyDataOnRow, xRowNumber, new LocStringListObject { Prefix = LocStrings.LocString_Format_ListBullet, VarArgs = xErrors }));
                }

                #endregion
                #region validation allow edit
                var xWarnings = new List<object>();
                if (xIncludeExtraData && string.IsNullOrWhiteSpace(NpoiExcelHelper.ConvertCellToString(xVendorNumberCell)))
                {
                    xWarnings.Add(LocStrings.PriceListTable_Header_VendorMaterialNumber_Full);
                }
                if (xIncludeExtraData && string.IsNullOrWhiteSpace(NpoiExcelHelper.ConvertCellToString(xPriceUnitQuantityCell)))
                {
                    xWarnings.Add(LocStrings.PriceListTable_Header_OrderingPriceUnit_Full);
                }
                // Empty editable fields, such as net price and delivery time, are reported only as
                // Information and do not block the import.
                if (string.IsNullOrWhiteSpace(NpoiExcelHelper.ConvertCellToString(xNetPriceCell)))
                {
                    xWarnings.Add(LocStrings.PriceListTable_Header_Netprice);
                }
                var xGrossPrice = NpoiExcelHelper.ConvertCellToString(xGrossPriceCell);
                var xTaxCode = NpoiExcelHelper.ConvertCellToString(xTaxCodeCell);
                if (string.IsNullOrWhiteSpace(NpoiExcelHelper.ConvertCellToString(xDeliveryTimeCell)))
                {
                    xWarnings.Add(LocStrings.PriceListTable_Header_PlannedDeliveryTime);
                }
                var xEvaluationComment = NpoiExcelHelper.ConvertCellToString(xEvaluationCommentCell);
                var xEvaluationResultScore = NpoiExcelHelper.ConvertCellToString(xResponseToEvaluationCommentCell);

                if (xWarnings.Count > 0)
                {
                    xResult.Information.Add(new(LocStrings.TenderImport_Validation_MissingInformationOnRow, xRowNumber, new LocStringListObject { Prefix = LocStrings.LocString_Format_ListBullet, VarArgs = xWarnings }));
                }
                #endregion
            }
            // Raised only when the sheet had more data rows than the document. This case is an
            // error if any row had edited read-only data, and otherwise a warning.
            if(xShouldResultInWarning) 
            {
                if(xShouldResultInError)
                {
                    xResult.Errors.Add(new(LocStrings.TenderImport_Validation_NumberOfRowsMismatch));
                }
                else
                {
                    xResult.Warnings.Add(new(LocStrings.TenderImport_Validation_NumberOfRowsMismatch));
                }
            }

            // Inserting at index 0 puts the document-level heading above the row messages already
            // collected.
            if (xResult.Errors.Count > 0) { xResult.Errors.Insert(0, new(LocStrings.TenderImport_Validation_DocumentResult_Error, aPriceListDocument.Title)); }
            if (xResult.Warnings.Count > 0) { xResult.Warnings.Insert(0, new(LocStrings.TenderImport_Validation_DocumentResult_Warning, aPriceListDocument.Title)); }
            if (xResult.Information.Count > 0) { xResult.Information.Insert(0, new(LocStrings.TenderImport_Validation_DocumentResult_Information, aPriceListDocument.Title)); }

            return xResult;
        }
        /// <summary>
        /// Writes one new response per ListData entry for the company, so it reads exactly
        /// ListData.Count rows starting at row 3. Only Validate compares that count with the sheet.
        /// It throws on a null or non-price-list document, a null sheet or a null company.
        /// aCompanyInfo is not reassigned here.
        /// </summary>
        public void Import(ref PTProcurementProject aProject, PTDocumentModel aPriceList, ISheet aWorksheet, ref PTCompanyInfoModel aCompanyInfo, bool aRevision)
        {
            if (aPriceList == null || aPriceList.Type != EPTTypes.PriceList || aWorksheet == null || aCompanyInfo == null) { throw Root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument); }

            var xCompanyId = aCompanyInfo.PTUniqueID;
            var xRowOffset = 3;
            for (var x = 0; x < aPriceList.ListData.Count; x++)
            {
                #region init
                var xIRow = aWorksheet.GetRow(xRowOffset + x);

                var xPriceArticle = aPriceList.ListData[x] as PTPriceArticleInfoModel;

                var xVendorMaterialNumberCell = xIRow.GetCell(2);
                var xOrderingPriceUnitCell = xIRow.GetCell(5);
                var xNetPriceCell = xIRow.GetCell(6);
                var xGrossPriceCell = xIRow.GetCell(7);
                var xTaxCodeCell = xIRow.GetCell(8);
                var xPlannedDeliveryCell = xIRow.GetCell(11);
                var xEvaluationCommentCell = xIRow.GetCell(13);
                var xResponseToEvaluationCommentCell = xIRow.GetCell(14);

                // A fresh response model is built for each row through the project builder, and
                // only the editable columns 2, 5, 6 and 11 are copied into it.
                var xResponseItem = Root.PTBuilder.CreateRFQPriceArticleInfoResponseModel(ref aProject, xCompanyId);
                xResponseItem.VendorMaterialNumber = NpoiExcelHelper.ConvertCellToString(xVendorMaterialNumberCell);
                xResponseItem.OrderingPriceUnit = NpoiExcelHelper.ConvertCellToString(xOrderingPriceUnitCell);
                // An unreadable net price falls back to null, while delivery time falls back to 0.
                xResponseItem.NetPrice = NpoiExcelHelper.ConvertCellToNumber<decimal?>(xNetPriceCell, true, null);
                xResponseItem.PlannedDelivery = NpoiExcelHelper.ConvertCellToNumber<int>(xPlannedDeliveryCell, true, 0);

                // The article's response list is created lazily, the first time any tenderer
                // answers this article.
                if (xPriceArticle.RFQResponses == null) { xPriceArticle.RFQResponses = Root.PTBuilder.CreateRFQResponseListModel(ref aProject); }

                var xRFQResponseListModel = xPriceArticle.RFQResponses;
                // The builder adds the answer for this company as a PriceArticleInfo answer,
                // passing the revision flag along.
                Root.PTBuilder.AddToProject_RFQResponseAnswer(ref aProject, ref xRFQResponseListModel, xResponseItem, xCompanyId, aRevision, anAnswerType: EPTTypes.PriceArticleInfo);
                #endregion
            }
        } 
        #endregion
    }
}
