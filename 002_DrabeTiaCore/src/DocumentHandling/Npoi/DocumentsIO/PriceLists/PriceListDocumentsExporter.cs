/*
 * Writes a price list, or an empty template, into an NPOI sheet as a protected table. Both public
 * entry points rebuild the helpers from the sheet's workbook, build a config model, settle the
 * column list and hand over to InsertData. InsertData writes data rows from row 3, then the title
 * and headers in rows 1 and 2, and finally autofilters, merges, the configuration block, tab
 * colour and sheet protection. Header and data cells share one column counter starting at 1, so
 * column i of every data row belongs to the i-th title in the list. The config model collects the
 * document id and header keys during this pass before it is written into the sheet.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using NPOI.SS.UserModel;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.IOConfig;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.PriceLists {
    public sealed class PriceListDocumentsExporter : NpoiExcelIO {
        
        /// <summary>
        /// Rebuilt on every export by InitializeHelpers; supplies column lists, widths, header keys
        /// and the mandatory columns.
        /// </summary>
        private PriceListDocumentsConstants _constants;
        /// <summary>
        /// Cell styles created for the current sheet's workbook, also replaced on every export.
        /// </summary>
        private ExcelStyles _excelStyles;

        public PriceListDocumentsExporter(IRoot aRoot) : base(aRoot) { }

        #region Public methods
    
        /// <summary>
        /// When column titles are given, the mandatory columns not already present are appended to
        /// the caller's list itself.
        /// </summary>
        public void ExportDocument(in CultureInfo aDocumentLanguage, ref ISheet aSheet, in DocumentsIOOptions aDocumentIOType, in PTPriceListViewModel aPriceList, List<LocString> someColumnTitles = null) {
            
            // Must run first: _constants and _excelStyles are only assigned here, and a new helper
            // is bound to this sheet's workbook.
            this.InitializeHelpers(ref aSheet);

            var vConfigs = GetConfigModel(aDocumentLanguage);
            vConfigs.DocumentIOType = aDocumentIOType;
            
            // Without a caller list every column is exported; with one, mandatory columns missing
            // from it are appended after the caller's columns and are later hidden by
            // InsertHeaders.
            if (someColumnTitles == null) {
                someColumnTitles = _constants.GetAllTableColumnTitles();
            }
            else {
                AddMissingColumnTitles(someColumnTitles, _constants.GetAllMandatoryTableColumnTitles());
            }
            
            InsertData(ref vConfigs, ref aSheet, aPriceList.Title, someColumnTitles, aPriceList);
        }

        /// <summary>
        /// Produces an empty sheet in the same layout: no price list is passed on, so InsertData
        /// only creates an empty row 3 and DocumentId stays as GetConfigModel left it. Defaults to
        /// the optional columns rather than all columns.
        /// </summary>
        public void ExportTemplate(in CultureInfo aDocumentLanguage, ref ISheet aSheet, in DocumentsIOOptions aDocumentIOType, in string aTitle, List<LocString> someColumnTitles = null) {
            
            this.InitializeHelpers(ref aSheet);

            var vConfigs = GetConfigModel(aDocumentLanguage);
            vConfigs.DocumentIOType = aDocumentIOType;
            
            someColumnTitles ??= _constants.GetAllOptionalTableColumnTitles();
            InsertData(ref vConfigs, ref aSheet, aTitle, someColumnTitles);
        }

        #endregion
        
        #region Private methods

        /// <summary>
        /// Called at the start of each public export, so one instance can serve several sheets and
        /// workbooks; NPOI cell styles belong to a workbook, so they are rebuilt for the new one.
        /// </summary>
        private void InitializeHelpers(ref ISheet aSheet) {
            this._constants = new PriceListDocumentsConstants(this.Root);
            var wb = aSheet.Workbook;
            NpoiExcelHelper = new NpoiExcelHelper(ref wb, Root);
            _excelStyles = new ExcelStyles(ref wb);
        }
        
        /// <summary>
        /// Order matters: data rows first, then InsertHeaders, which fills
        /// someConfigs.TableHeaders, and only afterwards InsertConfigurations writes someConfigs
        /// into the sheet; ProtectSheet runs last, once every cell is written.
        /// </summary>
        private void InsertData(ref PTIOConfigModelBase someConfigs, ref ISheet aSheet, in string aTitle, in List<LocString> someColumnTitles, in PTPriceListViewModel aPriceList = null) {
            
            // Insert Price Component Row
            var vWorkDataRowCounter =  3;
            // Data starts at zero-based row index 3, below the title (row 1) and header (row 2).
            // The counter is passed by ref and grows per item, e.g. two items land in rows 3 and 4
            // and leave it at 5.
            if (aPriceList != null) {
                
                InsertPriceComponents(someConfigs.DocumentLanguage, ref aSheet, ref vWorkDataRowCounter, someColumnTitles, aPriceList);
                // Records the price list's PTUniqueID as the document id stored in the
                // configuration block.
                someConfigs.DocumentId = aPriceList.PTUniqueID;
            }
            else {
                // A template still gets one empty data row at index 3.
                aSheet.CreateRow((int)vWorkDataRowCounter);    
            }

            // Insert Title
            // Insert Headers
            // Insert Configurations
            InsertHeaders(ref someConfigs, ref aSheet, aTitle, someColumnTitles);
            
            ExcelTableTemplatesHelpers.SetAutoFilters(ref aSheet);
            ExcelTableTemplatesHelpers.MergePoweredByDrabeTiaRow(ref aSheet);
            ExcelTableTemplatesHelpers.MergeTitleRow(ref aSheet);
            ExcelTableTemplatesHelpers.InsertConfigurations(ref aSheet, someConfigs);
            ExcelTableTemplatesHelpers.SetActiveCell(ref aSheet);
            this.SetTabColor(ref aSheet, ColorHelpers.FromRgb(6000941));
            ExcelTableTemplatesHelpers.ProtectSheet(ref aSheet, this.Root.ApplicationViewModel.AppSettings.ExcelSheetPassword);
        }



        #endregion
        
        #region Create document parts

        private PTIOConfigModelBase GetConfigModel(in CultureInfo aDocumentLanguage) {
            return new PTIOConfigModelBase() {
                DocumentType = EPTTypes.PriceList,
                DocumentLanguage = aDocumentLanguage,
            };
        }

        #endregion
        
        #region Create Rows

        /// <summary>
        /// Writes one row per item and throws at the first item that is not a
        /// PTPriceArticleInfoViewModel; rows written before that item stay in the sheet.
        /// </summary>
        private void InsertPriceComponents(in CultureInfo aDocumentLanguage, ref ISheet aSheet, ref int aRowCounter, in List<LocString> someColumnTitles, in PTPriceListViewModel aPriceList) {

            foreach (var item in aPriceList.Items) {
                if (item is PTPriceArticleInfoViewModel vPriceComponent) {
                    this.InsertPriceComponent(in aDocumentLanguage, ref aSheet, in aRowCounter, in someColumnTitles, vPriceComponent);
                    aRowCounter++;
                }
                else {
                    throw Root.ExceptionFactory.CreateException<InvalidOperationException>(LocStrings.Exception_ObjectOfWrongType);
                }
            }
        }

        /// <summary>
        /// Maps each column title to one property by comparing LocStrings; text properties get the
        /// editable text style, numeric ones and the record id the plain data style. A title that
        /// matches no branch still advances the counter, leaving that cell unset so later values
        /// stay under their headers.
        /// </summary>
        private void InsertPriceComponent(in CultureInfo aDocumentLanguage, ref ISheet aSheet, in int aRowNumber, in List<LocString> someColumnTitles, PTPriceArticleInfoViewModel aPriceComponent) {

            var vTextStyle = this._excelStyles.ExcelTableTemplateDataRowCellStyle;
            var vEditableTextStyle = this._excelStyles.ExcelTableTemplateDataRowTextCellStyle;
            
            var vRow = aSheet.CreateRow(aRowNumber);
            // Column 0 is left unused; the table starts at column 1, as in InsertHeaders.
            var vColumnCounter = 1;
            
            foreach (var vLocStr in someColumnTitles) {
                
                if (vLocStr == LocStrings.PriceListTable_Header_ArticleServiceNumber_Full) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.ArticleNumber, vEditableTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_Description) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.Description, vEditableTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_VendorMaterialNumber_Full) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.VendorMaterialNumber, vEditableTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_TargetShareTotalBusiness_Full) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.TargetShareOfTotalBusiness, vTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_TargetQuantity_Full) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.TargetQuantity, vTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_OrderingPriceUnit_Full) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.OrdPriceUnit, vEditableTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_Netprice) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.NetPrice, vTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_QuantityConversion_Full) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.QuantityConversion, vTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_OrderingUnit_Full) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.OrderingUnit, vEditableTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_ProductionUnit_Full) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.ProductionUnit, vEditableTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_Warehouse) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.Warehouse, vEditableTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_PlannedDelivery_Full) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.PlannedDelivery, vTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_TargetPrice) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.TargetPrice, vTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_Text) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.Text, vEditableTextStyle);
                }
                else if (vLocStr == LocStrings.PriceListTable_Header_LineItemText) {
                    vRow.CreateCell(vColumnCounter, aPriceComponent.LineItemText, vEditableTextStyle);
                }
                else if (vLocStr == LocStrings.CommonTableHeader_RecordId) {
                    // The importer reads this id back to match a row with an existing component.
                    vRow.CreateCell(vColumnCounter, aPriceComponent.PTUniqueID, vTextStyle);
                }
                
                vColumnCounter++;
            }
        }

        #endregion
        
        #region Create headers
        
        /// <summary>
        /// Expects rows 1 and 2 and the title cell to exist already: they are fetched with GetRow
        /// and GetCell, not created, and NPOI returns null for a missing row.
        /// </summary>
        private void InsertHeaders(ref PTIOConfigModelBase someConfigs, ref ISheet aSheet, in string aTitle, in List<LocString> someColumnTitles) {
            var vTitleCellRowIndex = 1;
            var vTitleCellColumnIndex = 1;
            
            aSheet.GetRow(vTitleCellRowIndex).GetCell(vTitleCellColumnIndex).SetCellValue(aTitle);
            
            var vHeaderCellRow = 2;
            var vHeaderCellRowObject = aSheet.GetRow(vHeaderCellRow);
            var vColumnsThatShouldBeHidden = this._constants.GetAllMandatoryTableColumnTitles();
            var vHeaderCellStyle = this._excelStyles.UnlockedHeaderCellStyle;
            var vLanguageManager = Root.LanguageManager;
            
            var vColumnCounter = 1;
            // Each title is resolved in the document language, written with its configured width,
            // and stored in someConfigs.TableHeaders under the key GetTableHeadersKeyByValue
            // returns for it.
            foreach (var vLocString in someColumnTitles) {
                var vHeaderTitle = vLanguageManager.Resolve(someConfigs.DocumentLanguage, vLocString);
                CreateHeaderCell(ref aSheet, vHeaderCellRowObject, vColumnCounter, vHeaderCellStyle, vHeaderTitle, this._constants.GetColumnWidthByTitleLocString(vLocString));
                    
                var vKey = this._constants.GetTableHeadersKeyByValue(vLocString);
                    
                someConfigs.TableHeaders.Add(vKey, vHeaderTitle);

                // Only the target quantity column gets a uint data validation and the number style
                // as its default column style.
                if (vLocString == LocStrings.PriceListTable_Header_TargetQuantity_Full) {
                    var vDataValidation = ExcelTableTemplatesHelpers.GetUintDataValidation(ref aSheet, vColumnCounter, someConfigs, Root.LanguageManager);
                    aSheet.AddValidationData(vDataValidation);
                    aSheet.SetDefaultColumnStyle(vColumnCounter, this._excelStyles.NumberConstraintCellStyle);
                }

                // Mandatory columns are written like the others but hidden, so their values stay
                // in the file without being shown.
                if (vColumnsThatShouldBeHidden.Contains(vLocString)) {
                    aSheet.SetColumnHidden(vColumnCounter, true);
                }
                    
                    
                vColumnCounter++;
            }
        }
        
        #endregion
        
   
    }
}
