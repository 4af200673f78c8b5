/*
 * Reads a spreadsheet exported as an old-style SAP price list and turns it into a
 * SapModelPriceList. ReadSapPriceList opens the file through ReadWorkbook, takes the first sheet
 * and hands it to ExtractSapData. Each row is tested twice: once as a vendor header row, with a
 * known label in column B and its text in column C, and once as an article row, with numeric cells
 * in columns F, G and O. A sheet can therefore mix both kinds of row in any order. Article rows
 * are read column by column through ConvertCellToString and ConvertCellToDouble and passed to
 * PTBuilderOld.AddToPriceList together with their short description. ExtractSapPriceData,
 * ExtractVendorInfo and ConvertPriceListToString apply the same row tests to a sheet the caller
 * already holds, and CalulateTotalSum totals a finished list.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Models.Old;
using System;
using System.Collections.Generic;
using System.IO;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.PriceLists
{
    /// <summary>
    /// Keeps no state between public calls except the scratch fields below, which SetAllArticleInfo
    /// fills and reads back within one call.
    /// </summary>
    public class OldSapPriceListImporter
    {
        /// <summary>
        /// Scratch values for one article row. SetAllArticleInfo overwrites all of them before
        /// copying them into a SapArticleInfo, and HandleErrorInSAP resets them when a conversion
        /// throws. Because they live on the instance, two concurrent calls on the same importer
        /// would overwrite each other's values.
        /// </summary>
        private  string _GrNo;
        private  string _MaterialCode;
        private  string _VendorMaterialCode;
        private  string _ShortDescription;
        private  string _OrdPriceUnit;
        private  double _NetPrice;
        private  double _QuantityConversion;
        private  string _OrderingUnit;
        private  double _PlannedDelivery;
        private  string _Unknown1;
        private  string _Unknown2;
        private  string _Unknown3;
        private  string _Unknown4;
        private  string _ActiveCode;
        private  double _TargetQuantity;
        /// <summary>
        /// Set to false on every successful read and to true by HandleErrorInSAP, then copied into
        /// the result's ErrorInArticleInfo.
        /// </summary>
        private  bool _ErrorInArticleInfo;

        /// <summary>
        /// Opens the file read-only and picks the NPOI reader by file extension. It returns null
        /// when the extension matches neither format, or when opening or parsing throws; in that
        /// case only the exception message is written to the console.
        /// </summary>
        public IWorkbook ReadWorkbook(string aFileName)
        {
            IWorkbook vResult = null;
            try
            {
                using (var vFileStream = new FileStream(aFileName, FileMode.Open, FileAccess.Read))
                {
                // The .xlsx test must come first because ".xls" is also found inside a name like
                // "prices.xlsx", which would otherwise go to the HSSF reader. The test is > 0, so
                // a name that begins with the extension matches neither branch. The extension may
                // appear anywhere in the name, so "a.xls.bak" is treated as .xls.
                if (aFileName.IndexOf(".xlsx", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // The stream is handed to the workbook and closed once the workbook has been read.
                    vResult = new XSSFWorkbook(vFileStream);
                }
                else if (aFileName.IndexOf(".xls", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // HSSFWorkbook reads the binary .xls format, while XSSFWorkbook above reads
                    // the zipped .xlsx format.
                    vResult = new HSSFWorkbook(vFileStream);
                }
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return vResult;
        }

        /// <summary>
        /// Returns an empty SapModelPriceList rather than null when the workbook cannot be read, so
        /// callers always get a list.
        /// </summary>
        public  SapModelPriceList ReadSapPriceList(string aFileName)
        {
            var vResult = new SapModelPriceList();

            var vWorkBook = ReadWorkbook(aFileName);
            if(vWorkBook != null)
            {
                // Only the first sheet (index 0) is parsed, and any further sheets are ignored.
                var vWorksheet = vWorkBook.GetSheetAt(0);
                vResult = ExtractSapData(vWorksheet);
            }
            return vResult;
        }

        /// <summary>
        /// Walks every row once, filling the vendor block from label rows and adding one article
        /// for each qualifying price row. The list is returned even when no row qualifies.
        /// </summary>
        public  SapModelPriceList ExtractSapData(ISheet aWorksheet)
        {
            int vLastRowNo = aWorksheet.LastRowNum;
            var vTotalCols = 0;
            string rowText = "";
            string colValue = "";
            //Sap
            var vData = new SapModelPriceList();
            var vVendorInfoData = new VendorInfo();
            // The bound includes LastRowNum, which is itself a zero-based index, so the
            // last row of the sheet is visited.
            for (int vCurrentRowNo = 0; vCurrentRowNo <= vLastRowNo; vCurrentRowNo++)
            {
                // GetRow returns null for a row that was never written; such a row is
                // skipped.
                var vRow = aWorksheet.GetRow(vCurrentRowNo);
                if (vRow == null) continue;

                #region Extract VendorData
                // A vendor row needs string cells in columns B and C (indexes 1 and 2). The label
                // in B is compared case-sensitively and must match exactly, so "Vendor" or "VENDOR
                // " is not recognised. If a label appears on several rows, the last one wins
                // because each match overwrites the field.
                if (vRow.GetCell(1) != null && vRow.GetCell(2) != null && vRow.GetCell(1).CellType == CellType.String && vRow.GetCell(2).CellType == CellType.String)
                {
                    // These are separate ifs rather than else-ifs, but at most one can match,
                    // because each compares the same cell against a different string.
                    if (vRow.GetCell(1).StringCellValue.Equals("VENDOR"))
                    {
                        vData.VendorInfoData.Vendor = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("VENDOR NAME"))
                    {
                        vData.VendorInfoData.VendorName = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("SALESPERSON"))
                    {
                        vData.VendorInfoData.SalesPerson = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("DESCRIPTION"))
                    {
                        vData.VendorInfoData.Description = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("AGREEMENT"))
                    {
                        vData.VendorInfoData.Agreement = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("CURRENCY"))
                    {
                        vData.VendorInfoData.Currency = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("DATE CHANGED"))
                    {
                        vData.VendorInfoData.DateChanged = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("CHANGED BY"))
                    {
                        vData.VendorInfoData.ChangedBy = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("OUR REF."))
                    {
                        vData.VendorInfoData.OurRef = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("ACHILLES CODE"))
                    {
                        vData.VendorInfoData.AchillesCode = vRow.GetCell(2).StringCellValue;
                    }
                }
                #endregion

                #region Extract PriceListData
                // An article row is recognised by three numeric cells: net price (F, index 5),
                // quantity conversion (G, index 6) and target quantity (O, index 14). A row where
                // any of these is blank or holds text, such as a header row, is not added.
                if (vRow.GetCell(5) != null && vRow.GetCell(6) != null && vRow.GetCell(14) != null)
                {


                    if (vRow.GetCell(5).CellType == CellType.Numeric && vRow.GetCell(6).CellType == CellType.Numeric && vRow.GetCell(14).CellType == CellType.Numeric)
                    {
                        // An exception while reading the row is logged by SetAllArticleInfo and
                        // then propagates out of this method, so one failing row stops the whole
                        // import.
                        var vSapModelRow = SetAllArticleInfo(vRow, vCurrentRowNo);
                        // vData is passed by ref, so AddToPriceList may replace the list instance
                        // that this method returns. How rows with equal short descriptions are
                        // combined is decided by that call.
                        PTBuilderOld.AddToPriceList(ref vData, vSapModelRow.ShortDescription, vSapModelRow);
                    }


                    for (int vCol = 0; vCol < vTotalCols; vCol++)
                    {
                        if (vRow.GetCell(vCol).StringCellValue != null)
                        {
                            colValue = colValue + " " + vCurrentRowNo.ToString() + "," + vCol.ToString() + " ";
                            colValue += vRow.GetCell(vCol).StringCellValue;
                        }
                    }
                    object valAsObj = new object();
                    if (colValue.Length > 0)
                    {
                        rowText += colValue;
                        rowText += Environment.NewLine;
                        colValue = "";
                    }
                    #endregion
                }
            }

            return vData;
        }

        /// <summary>
        /// Reads columns A to O (indexes 0 to 14) of the row into the scratch fields, then builds
        /// the article from them. aRowNo is only used for the error text.
        /// </summary>
        private  SapArticleInfo SetAllArticleInfo(IRow aRow, int aRowNo)
        {
            try
            {
                // Text columns go through ConvertCellToString and price or quantity columns
                // through ConvertCellToDouble, so a blank cell becomes "" or 0 instead of failing.
                _GrNo = ConvertCellToString(aRow.GetCell(0));
                _MaterialCode = ConvertCellToString(aRow.GetCell(1));
                _VendorMaterialCode = ConvertCellToString(aRow.GetCell(2));
                _ShortDescription = ConvertCellToString(aRow.GetCell(3));
                _OrdPriceUnit = ConvertCellToString(aRow.GetCell(4));
                _NetPrice = ConvertCellToDouble(aRow.GetCell(5));
                _QuantityConversion = ConvertCellToDouble(aRow.GetCell(6));
                _OrderingUnit = ConvertCellToString(aRow.GetCell(7));
                // PlannedDelivery (column I, index 8) is read as a number, so a text value there
                // yields 0.
                _PlannedDelivery = ConvertCellToDouble(aRow.GetCell(8));
                _Unknown1 = ConvertCellToString(aRow.GetCell(9));
                _Unknown2 = ConvertCellToString(aRow.GetCell(10));
                _Unknown3 = ConvertCellToString(aRow.GetCell(11));
                _Unknown4 = ConvertCellToString(aRow.GetCell(12));
                _ActiveCode = ConvertCellToString(aRow.GetCell(13));
                _TargetQuantity = ConvertCellToDouble(aRow.GetCell(14));
                _ErrorInArticleInfo = false;
            }
            catch (System.Exception e)
            {
                // On failure the fields are reset to placeholders and the exception is written to
                // the console. It is then rethrown with its original stack, so no SapArticleInfo
                // is built for this row.
                HandleErrorInSAP(aRowNo);
                System.Console.WriteLine(e);
                throw;
            }

            
            // Every property comes from the fields set just above, so the result reflects only
            // this row.
            var vResult = new SapArticleInfo
            {
                GrNo = _GrNo,
                MaterialCode = _MaterialCode,
                VendorMaterialCode = _VendorMaterialCode,
                ShortDescription = _ShortDescription,
                OrdPriceUnit = _OrdPriceUnit,
                NetPrice = _NetPrice,
                QuantityConversion = _QuantityConversion,
                OrderingUnit = _OrderingUnit,
                PlannedDelivery = _PlannedDelivery,
                Unknown1 = _Unknown1,
                Unknown2 = _Unknown2,
                Unknown3 = _Unknown3,
                Unknown4 = _Unknown4,
                ActiveCode = _ActiveCode,
                TargetQuantity = _TargetQuantity,
                ErrorInArticleInfo = _ErrorInArticleInfo
            };
            return vResult;
        }

        /// <summary>
        /// Resets every scratch field to an empty or zero value and marks the article as erroneous.
        /// The short description carries the zero-based row index: aRow 7 gives "!!!Error in
        /// conversion on row 7", which is the eighth row of the sheet.
        /// </summary>
        private  void HandleErrorInSAP(int aRow)
        {
            _GrNo = "";
            _MaterialCode = "";
            _VendorMaterialCode = "";
            _ShortDescription = "!!!Error in conversion on row " + aRow.ToString();
            _OrdPriceUnit = "";
            _NetPrice = 0;
            _QuantityConversion = 0;
            _OrderingUnit = "";
            _PlannedDelivery = 0;
            _Unknown1 = "";
            _Unknown2 = "";
            _Unknown3 = "";
            _Unknown4 = "";
            _ActiveCode = "";
            _TargetQuantity = 0;
            _ErrorInArticleInfo = true;
        }

        /// <summary>
        /// Uses the same article-row test and column layout as ExtractSapData, but builds each
        /// SapArticleInfo directly without the scratch fields and ignores vendor rows. The returned
        /// VendorInfoData is left as the new list created it, and ErrorInArticleInfo keeps its
        /// default.
        /// </summary>
        public  SapModelPriceList ExtractSapPriceData(ISheet aWorksheet)
        {
            var vResult = new SapModelPriceList();
            int vLastRowNo = aWorksheet.LastRowNum;
            var vPriceEntities = new List<KeyValuePair<string, SapArticleInfo>>();
            for (int i = 0; i <= vLastRowNo; i++)
            {
                var vRow = aWorksheet.GetRow(i);
                if (vRow == null) continue;

                // All six checks sit in one condition. Because && short-circuits, the CellType
                // reads only run once all three cells are known to exist.
                if (vRow.GetCell(5) != null && vRow.GetCell(6) != null && vRow.GetCell(14) != null && vRow.GetCell(5).CellType == CellType.Numeric && vRow.GetCell(6).CellType == CellType.Numeric && vRow.GetCell(14).CellType == CellType.Numeric)
                {
                    var vPriceEntity = new SapArticleInfo
                    {
                        GrNo = ConvertCellToString(vRow.GetCell(0)),
                        MaterialCode = ConvertCellToString(vRow.GetCell(1)),
                        VendorMaterialCode = ConvertCellToString(vRow.GetCell(2)),
                        ShortDescription = ConvertCellToString(vRow.GetCell(3)),
                        OrdPriceUnit = ConvertCellToString(vRow.GetCell(4)),
                        NetPrice = ConvertCellToDouble(vRow.GetCell(5)),
                        QuantityConversion = ConvertCellToDouble(vRow.GetCell(6)),
                        OrderingUnit = ConvertCellToString(vRow.GetCell(7)),
                        PlannedDelivery = ConvertCellToDouble(vRow.GetCell(8)),
                        Unknown1 = ConvertCellToString(vRow.GetCell(9)),
                        Unknown2 = ConvertCellToString(vRow.GetCell(10)),
                        Unknown3 = ConvertCellToString(vRow.GetCell(11)),
                        Unknown4 = ConvertCellToString(vRow.GetCell(12)),
                        ActiveCode = ConvertCellToString(vRow.GetCell(13)),
                        TargetQuantity = ConvertCellToDouble(vRow.GetCell(14)),
                    };

                    PTBuilderOld.AddToPriceList(ref vResult, vPriceEntity.ShortDescription, vPriceEntity);
                }
            }
            return vResult;
        }

        /// <summary>
        /// Only the vendor block of the parsed sheet is returned.
        /// </summary>
        public  VendorInfo ExtractVendorInfo(ISheet aWorksheet)
        {
            var vResult = ExtractVendorInfoBruteForce(aWorksheet);
            return vResult;
        }

        /// <summary>
        /// Parses into vData and returns the vendor info collected there.
        /// </summary>
        public  VendorInfo ExtractVendorInfoBruteForce(ISheet aWorksheet)
        {
            // Applies the same two row tests as ExtractSapData, so vendor fields follow the same
            // exact-label, last-one-wins rules.
            int vLastRowNo = aWorksheet.LastRowNum;
            var vTotalCols = 0;
            string rowText = "";
            string colValue = "";
            //Sap
            var vData = new SapModelPriceList();
            var vVendorInfoData = new VendorInfo();
            for (int vCurrentRowNo = 0; vCurrentRowNo <= vLastRowNo; vCurrentRowNo++)
            {
                var vRow = aWorksheet.GetRow(vCurrentRowNo);
                if (vRow == null) continue;

                #region Extract VendorData
                if (vRow.GetCell(1) != null && vRow.GetCell(2) != null && vRow.GetCell(1).CellType == CellType.String && vRow.GetCell(2).CellType == CellType.String)
                {
                    if (vRow.GetCell(1).StringCellValue.Equals("VENDOR"))
                    {
                        vData.VendorInfoData.Vendor = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("VENDOR NAME"))
                    {
                        vData.VendorInfoData.VendorName = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("SALESPERSON"))
                    {
                        vData.VendorInfoData.SalesPerson = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("DESCRIPTION"))
                    {
                        vData.VendorInfoData.Description = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("AGREEMENT"))
                    {
                        vData.VendorInfoData.Agreement = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("CURRENCY"))
                    {
                        vData.VendorInfoData.Currency = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("DATE CHANGED"))
                    {
                        vData.VendorInfoData.DateChanged = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("CHANGED BY"))
                    {
                        vData.VendorInfoData.ChangedBy = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("OUR REF."))
                    {
                        vData.VendorInfoData.OurRef = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("ACHILLES CODE"))
                    {
                        vData.VendorInfoData.AchillesCode = vRow.GetCell(2).StringCellValue;
                    }

                }
                #endregion

                #region Extract PriceListData
                if (vRow.GetCell(5) != null && vRow.GetCell(6) != null && vRow.GetCell(14) != null)
                {


                    if (vRow.GetCell(5).CellType == CellType.Numeric && vRow.GetCell(6).CellType == CellType.Numeric && vRow.GetCell(14).CellType == CellType.Numeric)
                    {
                        // Articles are built inline here rather than through SetAllArticleInfo, so
                        // the scratch fields are not touched.
                        var vPriceEntity = new SapArticleInfo
                        {
                            GrNo = ConvertCellToString(vRow.GetCell(0)),
                            MaterialCode = ConvertCellToString(vRow.GetCell(1)),
                            VendorMaterialCode = ConvertCellToString(vRow.GetCell(2)),
                            ShortDescription = ConvertCellToString(vRow.GetCell(3)),
                            OrdPriceUnit = ConvertCellToString(vRow.GetCell(4)),
                            NetPrice = ConvertCellToDouble(vRow.GetCell(5)),
                            QuantityConversion = ConvertCellToDouble(vRow.GetCell(6)),
                            OrderingUnit = ConvertCellToString(vRow.GetCell(7)),
                            PlannedDelivery = ConvertCellToDouble(vRow.GetCell(8)),
                            Unknown1 = ConvertCellToString(vRow.GetCell(9)),
                            Unknown2 = ConvertCellToString(vRow.GetCell(10)),
                            Unknown3 = ConvertCellToString(vRow.GetCell(11)),
                            Unknown4 = ConvertCellToString(vRow.GetCell(12)),
                            ActiveCode = ConvertCellToString(vRow.GetCell(13)),
                            TargetQuantity = ConvertCellToDouble(vRow.GetCell(14)),
                        };

                        PTBuilderOld.AddToPriceList(ref vData, vPriceEntity.ShortDescription, vPriceEntity);
                    }


                    for (int vCol = 0; vCol < vTotalCols; vCol++)
                    {
                        if (vRow.GetCell(vCol).StringCellValue != null)
                        {
                            colValue = colValue + " " + vCurrentRowNo.ToString() + "," + vCol.ToString() + " ";
                            colValue += vRow.GetCell(vCol).StringCellValue;
                        }
                    }
                    object valAsObj = new object();
                    if (colValue.Length > 0)
                    {
                        rowText += colValue;
                        rowText += Environment.NewLine;
                        colValue = "";
                    }
                    #endregion
                }
            }

            // Fields whose label never appears in column B keep the values the new
            // SapModelPriceList gave them.
            return vData.VendorInfoData;
        }

        /// <summary>
        /// Produces a text dump of the sheet, one line per row that has at least one non-null cell.
        /// Each cell is written as its zero-based position "row,col" followed by its value. Only
        /// this text is returned.
        /// </summary>
        public  string ConvertPriceListToString(ISheet aWorksheet)
        {
            int vLastRowNo = aWorksheet.LastRowNum;
            var vTotalCols = 0;
            string rowText = "";
            string colValue = "";
            //Sap
            var vData = new SapModelPriceList();
            for (int vCurrentRowNo = 0; vCurrentRowNo <= vLastRowNo; vCurrentRowNo++)
            {
                var vRow = aWorksheet.GetRow(vCurrentRowNo);
                if (vRow == null) continue;


                #region Extract VendorData
                if (vRow.GetCell(1) != null && vRow.GetCell(2) != null && vRow.GetCell(1).CellType == CellType.String && vRow.GetCell(2).CellType == CellType.String)
                {
                    if (vRow.GetCell(1).StringCellValue.Equals("VENDOR"))
                    {
                        vData.VendorInfoData.Vendor = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("VENDOR NAME"))
                    {
                        vData.VendorInfoData.VendorName = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("SALESPERSON"))
                    {
                        vData.VendorInfoData.SalesPerson = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("DESCRIPTION"))
                    {
                        vData.VendorInfoData.Description = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("AGREEMENT"))
                    {
                        vData.VendorInfoData.Agreement = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("CURRENCY"))
                    {
                        vData.VendorInfoData.Currency = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("DATE CHANGED"))
                    {
                        vData.VendorInfoData.DateChanged = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("CHANGED BY"))
                    {
                        vData.VendorInfoData.ChangedBy = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("OUR REF."))
                    {
                        vData.VendorInfoData.OurRef = vRow.GetCell(2).StringCellValue;
                    }

                    if (vRow.GetCell(1).StringCellValue.Equals("ACHILLES CODE"))
                    {
                        vData.VendorInfoData.AchillesCode = vRow.GetCell(2).StringCellValue;
                    }
                }
                #endregion

                #region Extract PriceListData
                if (vRow.GetCell(5) != null && vRow.GetCell(6) != null && vRow.GetCell(14) != null && vRow.GetCell(5).CellType == CellType.Numeric && vRow.GetCell(6).CellType == CellType.Numeric && vRow.GetCell(14).CellType == CellType.Numeric)
                {
                    var vPriceEntity = new SapArticleInfo
                    {
                        GrNo = ConvertCellToString(vRow.GetCell(0)),
                        MaterialCode = ConvertCellToString(vRow.GetCell(1)),
                        VendorMaterialCode = ConvertCellToString(vRow.GetCell(2)),
                        ShortDescription = ConvertCellToString(vRow.GetCell(3)),
                        OrdPriceUnit = ConvertCellToString(vRow.GetCell(4)),
                        NetPrice = ConvertCellToDouble(vRow.GetCell(5)),
                        QuantityConversion = ConvertCellToDouble(vRow.GetCell(6)),
                        OrderingUnit = ConvertCellToString(vRow.GetCell(7)),
                        PlannedDelivery = ConvertCellToDouble(vRow.GetCell(8)),
                        Unknown1 = ConvertCellToString(vRow.GetCell(9)),
                        Unknown2 = ConvertCellToString(vRow.GetCell(10)),
                        Unknown3 = ConvertCellToString(vRow.GetCell(11)),
                        Unknown4 = ConvertCellToString(vRow.GetCell(12)),
                        ActiveCode = ConvertCellToString(vRow.GetCell(13)),
                        TargetQuantity = ConvertCellToDouble(vRow.GetCell(14)),
                    };

                    PTBuilderOld.AddToPriceList(ref vData, vPriceEntity.ShortDescription, vPriceEntity);
                }

                // LastCellNum is one past the last cell index in the row, so the < bound covers
                // the last cell. For a row with no cells NPOI returns -1, and the loop does not
                // run.
                vTotalCols = vRow.LastCellNum;
                for (int vCol = 0; vCol < vTotalCols; vCol++)
                {
                    // Cells inside the range can still be null where nothing was written, and such
                    // cells add nothing, not even their position.
                    if (vRow.GetCell(vCol) != null)
                    {
                        // For example, row 3 holding "Bolt" in column 1 and 2.5 in column 5 gives
                        // " 3,1 Bolt 3,5 2.5". Numbers are formatted in the current culture, so a
                        // comma may appear as the decimal separator.
                        colValue = colValue + " " + vCurrentRowNo.ToString() + "," + vCol.ToString() + " ";
                        // Only numeric and string cells add a value. Formula, boolean, blank and
                        // error cells add just their position.
                        if (vRow.GetCell(vCol).CellType == CellType.Numeric)
                        {
                            colValue += vRow.GetCell(vCol).NumericCellValue.ToString();
                        }
                        else if (vRow.GetCell(vCol).CellType == CellType.String)
                        {
                            colValue += vRow.GetCell(vCol).StringCellValue;
                        }
                    }
                }

                object valAsObj = new object();

                // A row whose cells are all null leaves colValue empty and produces no line.
                // colValue is cleared after each emitted row so its text does not carry into the
                // next one.
                if (colValue.Length > 0)
                {
                    rowText += colValue;
                    rowText += Environment.NewLine;
                    colValue = "";
                }
            }
            return rowText;
            #endregion
        }

        /// <summary>
        /// Maps a cell to text. Null and any type other than string or numeric give "", so a
        /// formula cell gives "" even if its cached result is text. Numbers use double.ToString in
        /// the current culture, so 3 becomes "3" and 2.5 becomes "2.5" or "2,5".
        /// </summary>
        public  string ConvertCellToString(ICell aCell)
        {
            string vResult = "";
            if (aCell == null)
            {
                vResult = "";
            }
            else if (aCell.CellType == CellType.String)
            {
                vResult = aCell.StringCellValue;
            }
            else if (aCell.CellType == CellType.Numeric)
            {
                vResult = aCell.NumericCellValue.ToString();
            }
            return vResult;
        }

        /// <summary>
        /// Maps a cell to a number. Only numeric cells yield their value; null, text and every
        /// other type give 0. Strings are not parsed, so a text cell holding "12.5" still yields 0.
        /// </summary>
        public  double ConvertCellToDouble(ICell aCell)
        {
            double vResult = 0;
            if (aCell == null)
            {
                vResult = 0;
            }
            else if (aCell.CellType == CellType.String)
            {
                vResult = 0;
            }
            else if (aCell.CellType == CellType.Numeric)
            {
                vResult = aCell.NumericCellValue;
            }
            return vResult;
        }

        /// <summary>
        /// Adds NetPrice × QuantityConversion × TargetQuantity over every article, so an article
        /// with 2.5, 10 and 4 contributes 100. An empty list gives 0, and an article with any
        /// factor of 0 contributes nothing.
        /// </summary>
        public  double CalulateTotalSum(SapModelPriceList aSapModel)
        {
            double vSum = 0;
            foreach (KeyValuePair<string, SapArticleInfo> pair in aSapModel.ListData)
            {
                var vArticleInfo = pair.Value;
                vSum = vSum + (vArticleInfo.NetPrice * vArticleInfo.QuantityConversion * vArticleInfo.TargetQuantity);
            }
            return vSum;
        }
    }
}
