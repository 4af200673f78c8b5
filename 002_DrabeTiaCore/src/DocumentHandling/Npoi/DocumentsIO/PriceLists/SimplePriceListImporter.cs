/*
 * Reads a price list from the first sheet of an Excel workbook through NPOI and adds it to a
 * procurement project. ReadSimplePriceList creates an empty price list in the project, opens the
 * workbook, builds an NpoiExcelHelper and hands the sheet to ExtractSimplePriceListData, which
 * sends each qualifying data row to SetAllArticleInfo. That method reads the row's fifteen cells
 * into instance fields shared by all rows and builds one article from them, falling back to
 * HandleErrorInArticle when a cell fails to convert. CalulateTotalSum is independent of reading:
 * it walks a finished price list and refreshes the three sum properties. Root must be set before
 * any read, because every step goes through it.
 */
using System;
using System.Configuration.Internal;
using System.Globalization;
using System.IO;
using NPOI.DDF;
using NPOI.SS.UserModel;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Models;
using DrabeTia.Core.Managers;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.PriceLists
{
    public class SimplePriceListImporter
    {
        /// <summary>
        /// Cell values of the row being read, columns 0 to 14 in this order; each row overwrites
        /// them before they are passed to CreatePriceArticleInfo.
        /// </summary>
        private string _ArticleServiceNumber;
        private string _Description;
        private string _VendorMaterialNumber;
        private double _TargetShareOfTotalBusiness;
        private uint _TargetQuantity;
        private string _OrderingPriceUnit;
        private decimal _NetPrice;
        private double _QuantityConversion;
        private string _OrderingUnit;
        private string _ProductionUnit;
        private string _Warehouse;
        private int _PlannedDelivery;
        private decimal _TargetPrice;
        private string _Text;
        private string _LineItemText;
        /// <summary>
        /// Running totals written only by CalulateTotalSum and exposed through the read-only
        /// properties below.
        /// </summary>
        private decimal _netPriceSum = 0.0m;
        private decimal _quantityConversionSum = 0.0m;
        private decimal _targetQuantitySum = 0.0m;

        private CultureInfo _documentCulture;

        private PTProcurementProject _project;
        private PTPriceListModel _pricelist;
        private IRoot _root;

        private NpoiExcelHelper _npoiExcelHelper;

        /// <summary>
        /// Must be assigned before ReadSimplePriceList, which dereferences _root.PTBuilder at once.
        /// </summary>
        public IRoot Root { get { return _root; } set { _root = value; } }
        public decimal NetPriceSum { get { return _netPriceSum; } }
        public decimal QuantityConversionSum { get { return _quantityConversionSum; } }
        public decimal TargetQuantitySum { get { return _targetQuantitySum; } }




        /// <summary>
        /// ".xlsx" is tested first because ".xls" also matches inside ".xlsx"; a name with neither
        /// returns null. IndexOf must be above 0, so a name that starts with the extension is not
        /// matched. The using block closes the file once the workbook object has been built.
        /// </summary>
        public IWorkbook ReadWorkbook(string aFileName)
        {
            IWorkbook wk = null;
            using (FileStream fs = new FileStream(aFileName, FileMode.Open, FileAccess.Read))
            {
                if (aFileName.IndexOf(".xlsx", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    wk = new NPOI.XSSF.UserModel.XSSFWorkbook(fs);
                }
                else if (aFileName.IndexOf(".xls", StringComparison.OrdinalIgnoreCase) > 0)
                { 
                    wk = new NPOI.HSSF.UserModel.HSSFWorkbook(fs); 
                }
            }

            return wk;
        }

        /// <summary>
        /// The price list is created in the project before the file is opened, so an unreadable
        /// extension still leaves an empty list in the project and returns it.
        /// </summary>
        public PTPriceListModel ReadSimplePriceList(string aPath, ref PTProcurementProject aProject, CultureInfo aCultureInfo = null)
        {
            _project = aProject;
            _documentCulture = aCultureInfo;
            _pricelist = _root.PTBuilder.CreateInProject_PriceList(ref aProject , aCultureInfo);
            IWorkbook workbook = this.ReadWorkbook(aPath);
            _npoiExcelHelper = new NpoiExcelHelper(ref workbook , this.Root);
            if (workbook != null)
            {
                // Read first worksheet

                var worksheet = workbook.GetSheetAt(0);
                ExtractSimplePriceListData(worksheet);
            }

            return _pricelist;
        }

        public void ExtractSimplePriceListData(ISheet aWorksheet)
        {
            // LastRowNum is a zero-based index of the last row, so the loop below runs up to and
            // including it.
            var lastRowNo = aWorksheet.LastRowNum;
            var tmpRowString = "";
            var _TempVendorInfo = new VendorInfoModel();

            for (var rr = 0; rr <= lastRowNo; rr++)
            {
                var row = aWorksheet.GetRow(rr);

                if (row != null) //NULL Is returned if the row does not exist in the file.
                {
                    // A row is used only when IsEmpty(15) is false and column 0 or column 1 holds
                    // a cell.
                    if (!row.IsEmpty(15))
                    {
                        if ((row.GetCell(0) != null) || (row.GetCell(1) != null))
                        {
                            // Rows 0 to 2 are never imported, so data starts on the fourth sheet
                            // row.
                            if (rr >= 3)
                            {
                                var tmpArticleInfo = SetAllArticleInfo(row, rr);

                                // SetAllArticleInfo has already added the article to the price
                                // list, so this test does not keep a blank row out of the list.
                                if (string.IsNullOrWhiteSpace(tmpArticleInfo.ArticleNumber) && string.IsNullOrWhiteSpace(tmpArticleInfo.Description))
                                {
                                    tmpRowString = tmpRowString + "No data!, ";
                                }
                                else
                                {
                                    tmpArticleInfo.Title = GetTitleFromArticleInfo(tmpArticleInfo);

                                    tmpRowString = tmpRowString + ArticleInfoToStringRow(tmpArticleInfo);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prefers the description, then the article number, then "[---]"; for example an empty
        /// description and article number "A1" give "A1", and both empty give "[---]".
        /// </summary>
        private string GetTitleFromArticleInfo(PTPriceArticleInfoModel anArticleInfo)
        {
            string title = "[---]";

            if (string.IsNullOrWhiteSpace(anArticleInfo.Description))
            {
                if (!string.IsNullOrWhiteSpace(anArticleInfo.ArticleNumber))
                {
                    title = anArticleInfo.ArticleNumber;
                }
            }
            else
            {
                title = anArticleInfo.Description;
            }

            return title;
        }

        /// <summary>
        /// Converts the row's cells into the shared fields and then always creates an article and
        /// appends it to _pricelist, even after a conversion failure.
        /// </summary>
        private PTPriceArticleInfoModel SetAllArticleInfo(IRow aRow, int aRowNo)
        {
            try
            {
                _ArticleServiceNumber = _npoiExcelHelper.ConvertCellToString(aRow.GetCell(0));//Artikel/tjenestenummer
                _Description = _npoiExcelHelper.ConvertCellToString(aRow.GetCell(1));
                _VendorMaterialNumber = _npoiExcelHelper.ConvertCellToString(aRow.GetCell(2));
                _TargetShareOfTotalBusiness = _npoiExcelHelper.ConvertCellToNumber<double>(aRow.GetCell(3));
                _TargetQuantity = _npoiExcelHelper.ConvertCellToNumber<UInt32>(aRow.GetCell(4));
                _OrderingPriceUnit = _npoiExcelHelper.ConvertCellToString(aRow.GetCell(5));
                _NetPrice = _npoiExcelHelper.ConvertCellToNumber<decimal>(aRow.GetCell(6));
                _QuantityConversion = _npoiExcelHelper.ConvertCellToNumber<double>(aRow.GetCell(7));
                _OrderingUnit = _npoiExcelHelper.ConvertCellToString(aRow.GetCell(8));
                _ProductionUnit = _npoiExcelHelper.ConvertCellToString(aRow.GetCell(9));
                _Warehouse = _npoiExcelHelper.ConvertCellToString(aRow.GetCell(10));
                _PlannedDelivery = _npoiExcelHelper.ConvertCellToNumber<int>(aRow.GetCell(11));
                _TargetPrice = _npoiExcelHelper.ConvertCellToNumber<decimal>(aRow.GetCell(12));
                _Text = _npoiExcelHelper.ConvertCellToString(aRow.GetCell(13));
                _LineItemText = _npoiExcelHelper.ConvertCellToString(aRow.GetCell(14));
            }
            catch (Exception ex)
            {
                // Any conversion exception blanks every field and puts the zero-based row index
                // into the description, so index 5 reads "on row 5" although it is the sixth sheet
                // row.
                HandleErrorInArticle(aRowNo);
                Console.WriteLine(ex);
            }

            var tmpArticleInfo = this.Root.PTBuilder.CreatePriceArticleInfo(ref _project, _ArticleServiceNumber, _Description,
                _VendorMaterialNumber, _TargetShareOfTotalBusiness, _TargetQuantity,
                _OrderingPriceUnit, _NetPrice, _QuantityConversion, _OrderingUnit,
                _ProductionUnit, _Warehouse, _PlannedDelivery, _TargetPrice, _Text, _LineItemText, "");

            // ExtractSimplePriceListData later replaces this title through GetTitleFromArticleInfo
            // when the row has an article number or description.
            tmpArticleInfo.Title = _Description;

            _pricelist.ListData.Add(tmpArticleInfo);

            return tmpArticleInfo;
        }

        /// <summary>
        /// Resets all fifteen fields, so no value left from an earlier row or from cells read
        /// before the failure reaches the failed row's article.
        /// </summary>
        private void HandleErrorInArticle(int aRow)
        {
            _ArticleServiceNumber = "";
            _Text = "";
            _VendorMaterialNumber = "";
            _Description = "!!!Error in conversion on row " + (aRow.ToString());
            _OrderingPriceUnit = ""; ;
            _NetPrice = 0.0m;
            _QuantityConversion = 0.0;
            _OrderingUnit = "";
            _PlannedDelivery = 0;
            _TargetShareOfTotalBusiness = 0; ;
            _ProductionUnit = "";
            _Warehouse = "";
            _TargetPrice = 0.0m;
            _LineItemText = "";
            _TargetQuantity = 0;
        }

        /// <summary>
        /// Each article adds NetPrice × QuantityConversion × TargetQuantity; for example 10, 2 and
        /// 3 add 60. The three sums are reset first, so repeated calls do not pile up.
        /// </summary>
        public decimal CalulateTotalSum(PTPriceListModel aPriceListModel)
        {
            _netPriceSum = 0.0m;
            _quantityConversionSum = 0.0m;
            _targetQuantitySum = 0.0m;

            var tmpTotalSum = 0.0m;

            foreach (PTPriceArticleInfoModel priceArticle in aPriceListModel)
            {
                var tmpNetPrice = priceArticle.NetPrice;
                _netPriceSum += tmpNetPrice;
                // QuantityConversion is a double and is turned into decimal so that it can be
                // multiplied with the decimal net price.
                var tmpQuConv = new decimal(priceArticle.QuantityConversion);
                _quantityConversionSum += tmpQuConv;
                var tmpTargetQ = new decimal(priceArticle.TargetQuantity);
                _targetQuantitySum += tmpTargetQ;

                tmpTotalSum = tmpTotalSum + (tmpNetPrice * tmpQuConv * tmpTargetQ);
            }

            return tmpTotalSum;
        }

        /// <summary>
        /// Builds one text line of "Name: value " pairs, each label taken from the enum member's
        /// name, and ends it with Environment.NewLine so that rows can be joined one after another.
        /// </summary>
        private string ArticleInfoToStringRow(PTPriceArticleInfoModel anArticleInfo)
        {
            string tempRowstring = "";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.ArticleServiceNumber.ToString()}: {anArticleInfo.ArticleNumber} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.Description.ToString()}: {anArticleInfo.Description} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.VendorMaterialNumber.ToString()}: {anArticleInfo.VendorMaterialNumber} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.TargetShareOfTotalBusiness.ToString()}: {anArticleInfo.TargetShareOfTotalBusiness.ToString()} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.TargetQuantity.ToString()}: {anArticleInfo.TargetQuantity.ToString()} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.OrderingPriceUnit.ToString()}: {anArticleInfo.OrdPriceUnit} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.NetPrice.ToString()}: {anArticleInfo.NetPrice.ToString()} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.QuantityConversion.ToString()}: {anArticleInfo.QuantityConversion.ToString()} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.OrderingUnit.ToString()}: {anArticleInfo.OrderingUnit} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.ProductionUnit.ToString()}: {anArticleInfo.ProductionUnit} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.Warehouse.ToString()}: {anArticleInfo.Warehouse} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.PlannedDelivery.ToString()}: {anArticleInfo.PlannedDelivery.ToString()} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.TargetPrice.ToString()}: {anArticleInfo.ProductionUnit} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.Text.ToString()}: {anArticleInfo.MaterialCode} ";

            tempRowstring = tempRowstring + $"{SimplePriceListDataColumns.LineItemText.ToString()}: {anArticleInfo.LineItemText} ";

            tempRowstring += Environment.NewLine;
            return tempRowstring;
        }
    }
}
