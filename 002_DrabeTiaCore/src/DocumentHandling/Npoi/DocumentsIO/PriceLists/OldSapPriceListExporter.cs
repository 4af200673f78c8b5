/*
 * Builds a protected one-sheet xlsx price list from a SapModelPriceList and saves it to a given
 * path. WritePriceList runs straight through in order: it creates the workbook and cell styles,
 * writes ten label/value rows of vendor data, writes a two-row column header twice, writes one row
 * per article, sizes the columns, and then saves. The only instance state is the IRoot given to
 * the constructor, read on each call for the sheet-protection password. Each call builds its own
 * workbook, so calls share no sheet data. A failed save shows up as a false return value, not as
 * an exception.
 */
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Models.Old;
using System;
using System.Collections.Generic;
using System.IO;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.PriceLists
{
    /// <summary>
    /// Holds no workbook between calls, so one instance can run WritePriceList any number of times,
    /// each time producing a complete, independent file.
    /// </summary>
    public class OldSapPriceListExporter
    {
        /// <summary>
        /// Only used to reach the sheet-protection password. It is read again on every export
        /// rather than captured here.
        /// </summary>
        private IRoot _root;

        /// <summary>
        /// aRoot is stored without a null check, so a null root only fails later, when
        /// WritePriceList reads the password.
        /// </summary>
        public OldSapPriceListExporter(IRoot aRoot)
        {
            _root = aRoot;
        }

        /// <summary>
        /// Returns true only when the saved file exists and is non-empty afterwards. Exceptions
        /// raised while building the sheet are not caught, for example a null aSapModel,
        /// VendorInfoData or ListData. Those reach the caller before any file is touched. Only
        /// errors from the save step are turned into false.
        /// </summary>
        public bool WritePriceList(SapModelPriceList aSapModel, string path)
        {
            // Stays false unless both post-write checks at the end pass.
            bool osResult = false;
            // XSSFWorkbook always produces the OOXML (xlsx) format, whatever extension path has.
            IWorkbook wb = new XSSFWorkbook();
            ISheet sheet = wb.CreateSheetSafe("!!Pricelist");
            // With protection on, Excel blocks edits to every cell whose style is locked, and new
            // styles are locked by default. whiteBordered clears IsLocked, so the vendor values
            // and article cells are the only editable ones. Labels and headers stay read-only.
            sheet.ProtectSheet(_root.ApplicationViewModel.AppSettings.ExcelSheetPassword);

            #region cellStyles
            //Yellow background cell style bordered (bold)
            ICellStyle yellowBordered = wb.CreateCellStyle();
            // Used for the ten vendor labels in column 1: solid yellow fill, thin border on all
            // four sides, bold font.
            yellowBordered.FillForegroundColor = IndexedColors.Yellow.Index;
            yellowBordered.FillPattern = FillPattern.SolidForeground;
            yellowBordered.BorderLeft = BorderStyle.Thin;
            yellowBordered.BorderTop = BorderStyle.Thin;
            yellowBordered.BorderRight = BorderStyle.Thin;
            yellowBordered.BorderBottom = BorderStyle.Thin;
            var yb_boldFont = wb.CreateFont();
            yb_boldFont.IsBold = true;
            yellowBordered.SetFont(yb_boldFont);

            //Yellow header cell, open at the bottom
            ICellStyle yellowBorderedTop = wb.CreateCellStyle();
            // Has no bottom border, while yellowBorderedBot below has no top border. A header cell
            // and the cell under it therefore read as one box holding two lines, such as ORD.PRICE
            // over UNIT.
            yellowBorderedTop.FillForegroundColor = IndexedColors.Yellow.Index;
            yellowBorderedTop.FillPattern = FillPattern.SolidForeground;
            yellowBorderedTop.BorderLeft = BorderStyle.Thin;
            yellowBorderedTop.BorderTop = BorderStyle.Thin;
            yellowBorderedTop.BorderRight = BorderStyle.Thin;
            yellowBorderedTop.BorderBottom = (BorderStyle) BorderStyle.None;
            var ybt_boldFont = wb.CreateFont();
            ybt_boldFont.IsBold = true;
            yellowBorderedTop.SetFont(ybt_boldFont);

            ICellStyle yellowBorderedBot = wb.CreateCellStyle();
            // Sets explicitly the locked state that the other yellow styles get from the style
            // default.
            yellowBorderedBot.IsLocked = true;
            yellowBorderedBot.FillForegroundColor = IndexedColors.Yellow.Index;
            yellowBorderedBot.FillPattern = FillPattern.SolidForeground;
            yellowBorderedBot.BorderLeft = BorderStyle.Thin;
            yellowBorderedBot.BorderTop = (BorderStyle) BorderStyle.None;
            yellowBorderedBot.BorderRight = BorderStyle.Thin;
            yellowBorderedBot.BorderBottom = BorderStyle.Thin;
            var ybb_boldFont = wb.CreateFont();
            ybb_boldFont.IsBold = true;
            yellowBorderedBot.SetFont(ybb_boldFont);

            ICellStyle nonFilledTitle = wb.CreateCellStyle();
            // These padding cells carry no value. They give each vendor row cells out to column
            // 14, like the table rows. Under protection, IsHidden only hides formulas from the
            // formula bar, which has no effect on empty cells.
            nonFilledTitle.IsHidden = true;

            //White background cell, bordered (text content cells)
            ICellStyle whiteBordered = wb.CreateCellStyle();
            // Unlocked so users can edit these cells in the protected sheet. The font is created
            // separately and set to not bold, so data text stays plain.
            whiteBordered.IsLocked = false;
            whiteBordered.FillForegroundColor = IndexedColors.White.Index;
            whiteBordered.FillPattern = FillPattern.SolidForeground;
            whiteBordered.BorderLeft = BorderStyle.Thin;
            whiteBordered.BorderTop = BorderStyle.Thin;
            whiteBordered.BorderRight = BorderStyle.Thin;
            whiteBordered.BorderBottom = BorderStyle.Thin;
            var wb_boldFont = wb.CreateFont();
            wb_boldFont.IsBold = false;
            whiteBordered.SetFont(wb_boldFont);
            #endregion

            #region createRows
            #region headerData
            // Zero-based index of the next row to create. Every block increments it after filling
            // a row, so the vendor rows occupy 0 to 9 and the header rows 10 to 13.
            int rowCount = 0;
            IRow row = sheet.CreateRow(rowCount);
            // Vendor rows put the label in column 1 and the value in column 2. Column 0 gets no
            // cell in these ten rows.
            ICell cell = row.CreateCell(1);
            cell.SetCellValue("VENDOR");
            cell.CellStyle = yellowBordered;
            ICell cell2 = row.CreateCell(2);
            cell2.SetCellValue(aSapModel.VendorInfoData.Vendor);
            cell2.CellStyle = whiteBordered;
            //finish the row
            for (int i = 3; i < 15; i++)
            {
                // Creates columns 3 to 14, twelve cells, so the row ends at column 14 and its
                // LastCellNum is 15. The autosize step below reads that number. The same padding
                // loop follows each vendor row.
                ICell cellF = row.CreateCell(i);
                cellF.CellStyle = nonFilledTitle;
            }

            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell3 = row.CreateCell(1);
            cell3.SetCellValue("VENDOR NAME");
            cell3.CellStyle = yellowBordered;
            ICell cell4 = row.CreateCell(2);
            cell4.SetCellValue(aSapModel.VendorInfoData.VendorName);
            cell4.CellStyle = whiteBordered;
            //finish the row
            for (int i = 3; i < 15; i++)
            {
                ICell cellF = row.CreateCell(i);
                    cellF.CellStyle = nonFilledTitle;
                
            }

            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell5 = row.CreateCell(1);
            cell5.SetCellValue("SALESPERSON");
            cell5.CellStyle = yellowBordered;
            ICell cell6 = row.CreateCell(2);
            cell6.SetCellValue(aSapModel.VendorInfoData.SalesPerson);
            cell6.CellStyle = whiteBordered;
            //finish the row
            for (int i = 3; i < 15; i++)
            {
                ICell cellF = row.CreateCell(i);
                cellF.CellStyle = nonFilledTitle;
               
            }

            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell7 = row.CreateCell(1);
            cell7.SetCellValue("DESCRIPTION");
            cell7.CellStyle = yellowBordered;
            ICell cell8 = row.CreateCell(2);
            cell8.SetCellValue(aSapModel.VendorInfoData.Description);
            cell8.CellStyle = whiteBordered;
            //finish the row
            for (int i = 3; i < 15; i++)
            {
                ICell cellF = row.CreateCell(i);
                cellF.CellStyle = nonFilledTitle;
            }

            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell9 = row.CreateCell(1);
            cell9.SetCellValue("AGREEMENT");
            cell9.CellStyle = yellowBordered;
            ICell cell10 = row.CreateCell(2);
            cell10.SetCellValue(aSapModel.VendorInfoData.Agreement);
            cell10.CellStyle = whiteBordered;
            //finish the row
            for (int i = 3; i < 15; i++)
            {
                ICell cellF = row.CreateCell(i);
                cellF.CellStyle = nonFilledTitle;
            }

            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell11 = row.CreateCell(1);
            cell11.SetCellValue("CURRENCY");
            cell11.CellStyle = yellowBordered;
            ICell cell12 = row.CreateCell(2);
            cell12.SetCellValue(aSapModel.VendorInfoData.Currency);
            cell12.CellStyle = whiteBordered;
            //finish the row
            for (int i = 3; i < 15; i++)
            {
                ICell cellF = row.CreateCell(i);
                cellF.CellStyle = nonFilledTitle;
            }

            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell13 = row.CreateCell(1);
            cell13.SetCellValue("DATE CHANGED");
            cell13.CellStyle = yellowBordered;
            ICell cell14 = row.CreateCell(2);
            cell14.SetCellValue(aSapModel.VendorInfoData.DateChanged);
            cell14.CellStyle = whiteBordered;
            //finish the row
            for (int i = 3; i < 15; i++)
            {
                ICell cellF = row.CreateCell(i);
                cellF.CellStyle = nonFilledTitle;
            }

            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell15 = row.CreateCell(1);
            cell15.SetCellValue("CHANGED BY");
            cell15.CellStyle = yellowBordered;
            ICell cell16 = row.CreateCell(2);
            cell16.SetCellValue(aSapModel.VendorInfoData.ChangedBy);
            cell16.CellStyle = whiteBordered;
            //finish the row
            for (int i = 3; i < 15; i++)
            {
                ICell cellF = row.CreateCell(i);
                cellF.CellStyle = nonFilledTitle;
            }

            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell17 = row.CreateCell(1);
            cell17.SetCellValue("OUR REF.");
            cell17.CellStyle = yellowBordered;
            ICell cell18 = row.CreateCell(2);
            cell18.SetCellValue(aSapModel.VendorInfoData.OurRef);
            cell18.CellStyle = whiteBordered;
            //finish the row
            for (int i = 3; i < 15; i++)
            {
                ICell cellF = row.CreateCell(i);
                cellF.CellStyle = nonFilledTitle;
            }

            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell19 = row.CreateCell(1);
            cell19.SetCellValue("ACHILLES CODE");
            cell19.CellStyle = yellowBordered;
            ICell cell20 = row.CreateCell(2);
            cell20.SetCellValue(aSapModel.VendorInfoData.AchillesCode);
            cell20.CellStyle = whiteBordered;
            //finish the row
            for (int i = 3; i < 15; i++)
            {
                ICell cellF = row.CreateCell(i);
                cellF.CellStyle = nonFilledTitle;
            }

            // Upper line of the column header. All fifteen columns, 0 to 14, get a styled cell,
            // blank text included, so the yellow fill and the side borders run unbroken across the
            // table.
            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell21 = row.CreateCell(0);
            cell21.SetCellValue("");
            cell21.CellStyle = yellowBorderedTop;
            ICell cell22 = row.CreateCell(1);
            cell22.SetCellValue("");
            cell22.CellStyle = yellowBorderedTop;
            ICell cell23 = row.CreateCell(2);
            cell23.SetCellValue("");
            cell23.CellStyle = yellowBorderedTop;
            ICell cell24 = row.CreateCell(3);
            cell24.SetCellValue("");
            cell24.CellStyle = yellowBorderedTop;
            ICell cell25 = row.CreateCell(4);
            cell25.SetCellValue("ORD.PRICE");
            cell25.CellStyle = yellowBorderedTop;
            ICell cell26 = row.CreateCell(5);
            cell26.SetCellValue("NET");
            cell26.CellStyle = yellowBorderedTop;
            ICell cell27 = row.CreateCell(6);
            cell27.SetCellValue("QUANTITY");
            cell27.CellStyle = yellowBorderedTop;
            ICell cell28 = row.CreateCell(7);
            cell28.SetCellValue("ORDERING");
            cell28.CellStyle = yellowBorderedTop;
            ICell cell29 = row.CreateCell(8);
            cell29.SetCellValue("PLANNED");
            cell29.CellStyle = yellowBorderedTop;
            ICell cell30 = row.CreateCell(9);
            cell30.SetCellValue("");
            cell30.CellStyle = yellowBorderedTop;
            ICell cell31 = row.CreateCell(10);
            cell31.SetCellValue("");
            cell31.CellStyle = yellowBorderedTop;
            ICell cell32 = row.CreateCell(11);
            cell32.SetCellValue("");
            cell32.CellStyle = yellowBorderedTop;
            ICell cell33 = row.CreateCell(12);
            cell33.SetCellValue("");
            cell33.CellStyle = yellowBorderedTop;
            ICell cell34 = row.CreateCell(13);
            cell34.SetCellValue("ACT.");
            cell34.CellStyle = yellowBorderedTop;
            ICell cell35 = row.CreateCell(14);
            cell35.SetCellValue("TARGET QUANTITY");
            cell35.CellStyle = yellowBorderedTop;

            // Lower line that completes each two-line caption: ORD.PRICE/UNIT in 4, NET/PRICE in
            // 5, QUANTITY/CONVERSION in 6, ORDERING/UNIT in 7, PLANNED/DELIVERY in 8, and
            // ACT./CODE in 13. MATERIAL, VENDORMATERIAL and SHORT DESCRIPTION sit under blank
            // upper cells, and TARGET QUANTITY sits over a blank lower cell.
            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell36 = row.CreateCell(0);
            cell36.SetCellValue("");
            cell36.CellStyle = yellowBorderedBot;
            ICell cell37 = row.CreateCell(1);
            cell37.SetCellValue("MATERIAL");
            cell37.CellStyle = yellowBorderedBot;
            ICell cell38 = row.CreateCell(2);
            cell38.SetCellValue("VENDORMATERIAL");
            cell38.CellStyle = yellowBorderedBot;
            ICell cell39 = row.CreateCell(3);
            cell39.SetCellValue("SHORT DESCRIPTION");
            cell39.CellStyle = yellowBorderedBot;
            ICell cell40 = row.CreateCell(4);
            cell40.SetCellValue("UNIT");
            cell40.CellStyle = yellowBorderedBot;
            ICell cell41 = row.CreateCell(5);
            cell41.SetCellValue("PRICE");
            cell41.CellStyle = yellowBorderedBot;
            ICell cell42 = row.CreateCell(6);
            cell42.SetCellValue("CONVERSION");
            cell42.CellStyle = yellowBorderedBot;
            ICell cell43 = row.CreateCell(7);
            cell43.SetCellValue("UNIT");
            cell43.CellStyle = yellowBorderedBot;
            ICell cell44 = row.CreateCell(8);
            cell44.SetCellValue("DELIVERY");
            cell44.CellStyle = yellowBorderedBot;
            ICell cell45 = row.CreateCell(9);
            cell45.SetCellValue("");
            cell45.CellStyle = yellowBorderedBot;
            ICell cell46 = row.CreateCell(10);
            cell46.SetCellValue("");
            cell46.CellStyle = yellowBorderedBot;
            ICell cell47 = row.CreateCell(11);
            cell47.SetCellValue("");
            cell47.CellStyle = yellowBorderedBot;
            ICell cell48 = row.CreateCell(12);
            cell48.SetCellValue("");
            cell48.CellStyle = yellowBorderedBot;
            ICell cell49 = row.CreateCell(13);
            cell49.SetCellValue("CODE");
            cell49.CellStyle = yellowBorderedBot;
            ICell cell50 = row.CreateCell(14);
            cell50.SetCellValue("");
            cell50.CellStyle = yellowBorderedBot;

            // Rows 12 and 13 repeat rows 10 and 11 cell for cell, so the header pair appears twice
            // in a row. Any caption change has to be made in both copies to keep them alike.
            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell51 = row.CreateCell(0);
            cell51.SetCellValue("");
            cell51.CellStyle = yellowBorderedTop;
            ICell cell52 = row.CreateCell(1);
            cell52.SetCellValue("");
            cell52.CellStyle = yellowBorderedTop;
            ICell cell53 = row.CreateCell(2);
            cell53.SetCellValue("");
            cell53.CellStyle = yellowBorderedTop;
            ICell cell54 = row.CreateCell(3);
            cell54.SetCellValue("");
            cell54.CellStyle = yellowBorderedTop;
            ICell cell55 = row.CreateCell(4);
            cell55.SetCellValue("ORD.PRICE");
            cell55.CellStyle = yellowBorderedTop;
            ICell cell56 = row.CreateCell(5);
            cell56.SetCellValue("NET");
            cell56.CellStyle = yellowBorderedTop;
            ICell cell57 = row.CreateCell(6);
            cell57.SetCellValue("QUANTITY");
            cell57.CellStyle = yellowBorderedTop;
            ICell cell58 = row.CreateCell(7);
            cell58.SetCellValue("ORDERING");
            cell58.CellStyle = yellowBorderedTop;
            ICell cell59 = row.CreateCell(8);
            cell59.SetCellValue("PLANNED");
            cell59.CellStyle = yellowBorderedTop;
            ICell cell60 = row.CreateCell(9);
            cell60.SetCellValue("");
            cell60.CellStyle = yellowBorderedTop;
            ICell cell61 = row.CreateCell(10);
            cell61.SetCellValue("");
            cell61.CellStyle = yellowBorderedTop;
            ICell cell62 = row.CreateCell(11);
            cell62.SetCellValue("");
            cell62.CellStyle = yellowBorderedTop;
            ICell cell63 = row.CreateCell(12);
            cell63.SetCellValue("");
            cell63.CellStyle = yellowBorderedTop;
            ICell cell64 = row.CreateCell(13);
            cell64.SetCellValue("ACT.");
            cell64.CellStyle = yellowBorderedTop;
            ICell cell65 = row.CreateCell(14);
            cell65.SetCellValue("TARGET QUANTITY");
            cell65.CellStyle = yellowBorderedTop;

            rowCount++;
            row = sheet.CreateRow(rowCount);
            ICell cell66 = row.CreateCell(0);
            cell66.SetCellValue("");
            cell66.CellStyle = yellowBorderedBot;
            ICell cell67 = row.CreateCell(1);
            cell67.SetCellValue("MATERIAL");
            cell67.CellStyle = yellowBorderedBot;
            ICell cell68 = row.CreateCell(2);
            cell68.SetCellValue("VENDORMATERIAL");
            cell68.CellStyle = yellowBorderedBot;
            ICell cell69 = row.CreateCell(3);
            cell69.SetCellValue("SHORT DESCRIPTION");
            cell69.CellStyle = yellowBorderedBot;
            ICell cell70 = row.CreateCell(4);
            cell70.SetCellValue("UNIT");
            cell70.CellStyle = yellowBorderedBot;
            ICell cell71 = row.CreateCell(5);
            cell71.SetCellValue("PRICE");
            cell71.CellStyle = yellowBorderedBot;
            ICell cell72 = row.CreateCell(6);
            cell72.SetCellValue("CONVERSION");
            cell72.CellStyle = yellowBorderedBot;
            ICell cell73 = row.CreateCell(7);
            cell73.SetCellValue("UNIT");
            cell73.CellStyle = yellowBorderedBot;
            ICell cell74 = row.CreateCell(8);
            cell74.SetCellValue("DELIVERY");
            cell74.CellStyle = yellowBorderedBot;
            ICell cell75 = row.CreateCell(9);
            cell75.SetCellValue("");
            cell75.CellStyle = yellowBorderedBot;
            ICell cell76 = row.CreateCell(10);
            cell76.SetCellValue("");
            cell76.CellStyle = yellowBorderedBot;
            ICell cell77 = row.CreateCell(11);
            cell77.SetCellValue("");
            cell77.CellStyle = yellowBorderedBot;
            ICell cell78 = row.CreateCell(12);
            cell78.SetCellValue("");
            cell78.CellStyle = yellowBorderedBot;
            ICell cell79 = row.CreateCell(13);
            cell79.SetCellValue("CODE");
            cell79.CellStyle = yellowBorderedBot;
            ICell cell80 = row.CreateCell(14);
            cell80.SetCellValue("");
            cell80.CellStyle = yellowBorderedBot;
            // After the second header pair, rowCount is 14. That is the index of the first article
            // row.
            rowCount++;
            #endregion

            // Writes one row per entry, in the enumeration order of ListData. Only the value is
            // written and the string key is ignored. An empty collection still yields a valid file
            // containing just the 14 vendor and header rows.
            foreach (KeyValuePair<string, SapArticleInfo> kvp in aSapModel.ListData)
            {
                // articleInfo is dereferenced without a check, so a null value in the collection
                // throws here, before the file is written.
                SapArticleInfo articleInfo = kvp.Value;
                row = sheet.CreateRow(rowCount);
                // Column positions must line up with the header captions. GrNo goes under the
                // blank column 0 header, Unknown1 to Unknown4 under the blank headers in 9 to 12,
                // ActiveCode under ACT./CODE and TargetQuantity under TARGET QUANTITY.
                ICell cell81 = row.CreateCell(0);
                cell81.SetCellValue(articleInfo.GrNo);
                cell81.CellStyle = whiteBordered;
                ICell cell82 = row.CreateCell(1);
                cell82.SetCellValue(articleInfo.MaterialCode);
                cell82.CellStyle = whiteBordered;
                ICell cell83 = row.CreateCell(2);
                cell83.SetCellValue(articleInfo.VendorMaterialCode);
                cell83.CellStyle = whiteBordered;
                ICell cell84 = row.CreateCell(3);
                cell84.SetCellValue(articleInfo.ShortDescription);
                cell84.CellStyle = whiteBordered;
                ICell cell85 = row.CreateCell(4);
                cell85.SetCellValue(articleInfo.OrdPriceUnit);
                cell85.CellStyle = whiteBordered;
                // Which SetCellValue overload runs, and so whether Excel sees a number or text,
                // depends on each property's declared type.
                ICell cell86 = row.CreateCell(5);
                cell86.SetCellValue(articleInfo.NetPrice);
                cell86.CellStyle = whiteBordered;
                ICell cell87 = row.CreateCell(6);
                cell87.SetCellValue(articleInfo.QuantityConversion);
                cell87.CellStyle = whiteBordered;
                ICell cell88 = row.CreateCell(7);
                cell88.SetCellValue(articleInfo.OrderingUnit);
                cell88.CellStyle = whiteBordered;
                ICell cell89 = row.CreateCell(8);
                cell89.SetCellValue(articleInfo.PlannedDelivery);
                cell89.CellStyle = whiteBordered;
                ICell cell90 = row.CreateCell(9);
                cell90.SetCellValue(articleInfo.Unknown1);
                cell90.CellStyle = whiteBordered;
                ICell cell91 = row.CreateCell(10);
                cell91.SetCellValue(articleInfo.Unknown2);
                cell91.CellStyle = whiteBordered;
                ICell cell92 = row.CreateCell(11);
                cell92.SetCellValue(articleInfo.Unknown3);
                cell92.CellStyle = whiteBordered;
                ICell cell93 = row.CreateCell(12);
                cell93.SetCellValue(articleInfo.Unknown4);
                cell93.CellStyle = whiteBordered;
                ICell cell94 = row.CreateCell(13);
                cell94.SetCellValue(articleInfo.ActiveCode);
                cell94.CellStyle = whiteBordered;
                ICell cell95 = row.CreateCell(14);
                cell95.SetCellValue(articleInfo.TargetQuantity);
                cell95.CellStyle = whiteBordered;
                // Moves to the next row index. With three articles, rows 14, 15 and 16 are written
                // and rowCount ends at 17.
                rowCount++;
            }
            #endregion

            #region Autosizing
            // set column as big as it should be!
            int maxColumns = 0;
            // Scans rows from index 0 up to, but not including, LastRowNum, the index of the last
            // created row. With three articles LastRowNum is 16, so rows 0 to 15 are read. GetRow
            // returns a row for each of these indexes because every row from 0 onward was created
            // above.
            for (int x = 0; x < sheet.LastRowNum; x++)
            {
                // LastCellNum is one past the highest cell index. A row with cells through column
                // 14 reports 15.
                int curr = sheet.GetRow(x).LastCellNum;
                // Keeps a running maximum across rows. Here every row ends at column 14, so the
                // result is 15.
                maxColumns = curr < maxColumns ? maxColumns : curr;
            }

            // The bound is inclusive, so with maxColumns 15 the loop sizes columns 0 through 15,
            // one more than the last used column 14.
            for (int x = 0; x <= maxColumns; x++)
            {
                sheet.AutoSizeColumn(x);
                // Column widths are in 1/256 of a character, so 1500 is about 5.9 characters.
                // Columns that autosize narrower are raised to this floor, for example the empty
                // column 15 or columns with short values under blank headers.
                if (sheet.GetColumnWidth(x) < 1500)
                {
                    sheet.SetColumnWidth(x, 1500);
                }
            }
            #endregion

            #region writes doc at end region
            // Write errors are not rethrown. A failed write returns false; otherwise the outcome
            // is decided afterwards from the file on disk.
            try
            {
                // FileMode.Create makes a new file or truncates an existing one. Disposing the
                // stream at the end of the using block closes the file before the checks below
                // read it.
                using (var storeDocStream = new FileStream(path, FileMode.Create))
                {
                    wb.Write(storeDocStream);
                }
            }
            catch(Exception e)
            {
                // The message is stored in a local and goes nowhere else. The caller only sees
                // false and gets no reason for the failure.
                string s = e.Message;
                return osResult;
            }

            // Success is judged from the disk, not from the absence of an exception: the file must
            // exist and be longer than zero bytes.
            if (File.Exists(path))
            {
                if (new FileInfo(path).Length > 0)
                {
                    osResult = true;
                }
            }
            #endregion
            // Returns false if the file is missing or empty after the write. Otherwise returns the
            // true set just above.
            return osResult;
        }
    }
}
