/*
 * Reads a sheet in the exporter's layout back into a procurement project, either building a new
 * price list or updating one passed in. ImportPriceList reads the configuration block and header
 * row, then walks the data rows from index 3, matching each row to an existing component by its
 * record id or creating a new component. Rows whose fields all hold their defaults are dropped
 * when new and delete the component when it already exists. In edit mode, components whose ids
 * never appeared in the file are removed after a confirmation dialog; otherwise the new price list
 * is added to the project.
 */
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.IOConfig;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.PriceLists {
    public sealed class PriceListDocumentsImporter : NpoiExcelIO {
        
        /// <summary>
        /// Assigned in ImportPriceList after the configuration is read; its TableHeadersMapper
        /// turns header cells back into LocStrings.
        /// </summary>
        private PriceListDocumentsConstants _constants;
        
        public PriceListDocumentsImporter(IRoot aRoot) : base(aRoot) { }

        /// <summary>
        /// Passing aPriceList switches to edit mode; without it a new price list is built and only
        /// appended to aProject.Items after all rows are handled.
        /// </summary>
        public void ImportPriceList(ref PTProcurementProjectViewModel aProject, in ISheet aSheet, PTPriceListViewModel aPriceList = null) {
            InitializeHelpers(in aSheet);
            
            // Get Configs
            var vConfigs = ExcelTableTemplatesHelpers.GetConfiguration<PTIOConfigModelBase>(in aSheet, NpoiExcelHelper);
            this._constants = new PriceListDocumentsConstants(Root);
            
            var vIsEditMode = aPriceList != null;
            
            var vUniqueIdsInFile = new List<int>();
            // Ids are taken before any row is handled, so they reflect the components as they were
            // before the import; the deletion pass compares them with the ids met in the file.
            var vDocumentItemsIds = GetUniqueIds(aPriceList);

            // Create container for price components if it's not there already.
            aPriceList ??= CreatePriceList(ref aProject, in aSheet, in vConfigs);

            // Get Table Headers
            var someTableHeaders = ExcelTableTemplatesHelpers.GetTableHeaders(in aSheet, NpoiExcelHelper, in vConfigs, this._constants.TableHeadersMapper);
            
            // handle Price Components
            HandlePriceComponents(ref aProject, ref aPriceList, ref vUniqueIdsInFile, in aSheet, in someTableHeaders);

            // Uses the flag taken before aPriceList was replaced, since aPriceList is no longer
            // null at this point.
            if (vIsEditMode) {
                
                // Delete Price Components that don't exist in file any more
                DeleteNonExistingPriceComponents(aPriceList, vUniqueIdsInFile, vDocumentItemsIds);
            }
            else {
                // A new price list joins the project only once its rows are filled.
                aProject.Items.Add(aPriceList);
            }
            
        }
        
        
        #region Private methods
        
        /// <summary>
        /// Only the cell helper is needed; the importer creates no styles.
        /// </summary>
        private void InitializeHelpers(in ISheet aSheet) {
            var wb = aSheet.Workbook;
            NpoiExcelHelper = new NpoiExcelHelper(ref wb, Root);
        }

        /// <summary>
        /// Returns an empty list for a new import and throws NotSupportedException at the first
        /// item that is not a price component.
        /// </summary>
        private List<int> GetUniqueIds(PTPriceListViewModel aPriceList = null) {
            var vDocumentItemsIds = new List<int>();
            if (aPriceList == null) {
                return vDocumentItemsIds;
            }

            foreach (var item in aPriceList.Items) {
                if (item is PTPriceArticleInfoViewModel vPriceComponent) {
                    vDocumentItemsIds.Add(vPriceComponent.PTUniqueID);
                }
                else {
                    throw AssertHelpers.CreateException<NotSupportedException>(Root, LocStrings.Exception_ObjectOfWrongType);
                }
            }

            return vDocumentItemsIds;
        }

        /// <summary>
        /// Builds the model through PTBuilder in the sheet's document language and takes the title
        /// from cell (1,1), where the exporter writes it.
        /// </summary>
        private PTPriceListViewModel CreatePriceList(ref PTProcurementProjectViewModel aProject, in ISheet aSheet, in PTIOConfigModelBase someConfigs) {
            
            var vProject = aProject.Project;
            var vModel = Root.PTBuilder.CreateInProject_PriceList(ref vProject, someConfigs.DocumentLanguage, null);
            vModel.Title = NpoiExcelHelper.GetCellValueString(aSheet.GetRow(1), 1);

            return new PTPriceListViewModel(in vModel);
        }

        #endregion

        #region Handle Price Components
 
        private void HandlePriceComponents(ref PTProcurementProjectViewModel aProject, ref PTPriceListViewModel aPriceList, ref List<int> someUniqueIdsInFile, in ISheet aSheet, in List<LocString> someTableHeaders) {
            // Rows 3 to LastRowNum inclusive; LastRowNum is NPOI's zero-based index of the last
            // row, and rows never created come back null and are skipped.
            for (var i = 3; i <= aSheet.LastRowNum; i++) {
                var vRow = aSheet.GetRow(i);
                if (vRow != null) {
                    HandlePriceComponent(ref aProject, ref aPriceList, ref someUniqueIdsInFile, in vRow, in someTableHeaders);    
                }
            }
        }
        
        /// <summary>
        /// Reads cells by position: the n-th entry of someTableHeaders is read from column n,
        /// counting from 1, so header order in the sheet decides which property each column fills.
        /// Headers matching no branch still advance the counter.
        /// </summary>
        private void HandlePriceComponent(ref PTProcurementProjectViewModel aProject, ref PTPriceListViewModel aPriceList, ref List<int> someUniqueIdsInFile, in IRow aRow, in List<LocString> someTableHeaders) {
            
            var vColumnCounter = 1;
            
            string vArticleNumber = null;
            string vDescription = null;
            string vVendorMaterialNumber = null;
            // The defaults double as the emptiness test: a numeric field counts as empty when it
            // equals its default, so a target quantity of 1 or a net price of 0 does not make a
            // row non-empty.
            var vTargetShareOfTotalBusiness = 0.0;
            var vTargetQuantity = 1u;
            string vOrdPriceUnit = null;
            var vNetPrice = decimal.Zero;
            var vQuantityConversion = 0.0;
            string vOrderingUnit = null;
            string vProductionUnit = null;
            string vWarehouse = null;
            var vPlannedDelivery = 0;
            var vTargetPrice = decimal.Zero;
            string vText = null;
            string vLineItemText = null;
            
            // -1 means the row carries no record id.
            var vRecordId = -1;
            
            // Stays true only while every read field is blank or at its default; the record id is
            // not checked, so a row holding only an id counts as empty.
            var vAreAllPropertiesEmpty = true;
            
            foreach (var vTableHeader in someTableHeaders) {
                if (vTableHeader == LocStrings.PriceListTable_Header_ArticleServiceNumber_Full) {
                    vArticleNumber = NpoiExcelHelper.GetCellValueString(aRow, vColumnCounter);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && String.IsNullOrWhiteSpace(vArticleNumber);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_Description) {
                    vDescription = NpoiExcelHelper.GetCellValueString(aRow, vColumnCounter);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && String.IsNullOrWhiteSpace(vDescription);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_VendorMaterialNumber_Full) {
                    vVendorMaterialNumber = NpoiExcelHelper.GetCellValueString(aRow, vColumnCounter);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && String.IsNullOrWhiteSpace(vVendorMaterialNumber);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_TargetShareTotalBusiness_Full) {
                    vTargetShareOfTotalBusiness = NpoiExcelHelper.GetCellValueNumber<double>(aRow, vColumnCounter, false, 0.0);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && vTargetShareOfTotalBusiness.Equals(0.0);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_TargetQuantity_Full) {
                    vTargetQuantity = NpoiExcelHelper.GetCellValueNumber<uint>(aRow, vColumnCounter, false, 1u);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && vTargetQuantity.Equals(1u);
                    
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_OrderingPriceUnit_Full) {
                    vOrdPriceUnit = NpoiExcelHelper.GetCellValueString(aRow, vColumnCounter);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && String.IsNullOrWhiteSpace(vOrdPriceUnit);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_Netprice) {
                    vNetPrice = NpoiExcelHelper.GetCellValueNumber<decimal>(aRow, vColumnCounter, false, decimal.Zero);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && vNetPrice.Equals(decimal.Zero);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_QuantityConversion_Full) {
                    vQuantityConversion = NpoiExcelHelper.GetCellValueNumber<double>(aRow, vColumnCounter, false, 0.0);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && vQuantityConversion.Equals(0.0);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_OrderingUnit_Full) {
                    vOrderingUnit = NpoiExcelHelper.GetCellValueString(aRow, vColumnCounter);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && String.IsNullOrWhiteSpace(vOrderingUnit);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_ProductionUnit_Full) {
                    vProductionUnit = NpoiExcelHelper.GetCellValueString(aRow, vColumnCounter);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && String.IsNullOrWhiteSpace(vProductionUnit);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_Warehouse) {
                    vWarehouse = NpoiExcelHelper.GetCellValueString(aRow, vColumnCounter);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && String.IsNullOrWhiteSpace(vWarehouse);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_PlannedDelivery_Full) {
                    vPlannedDelivery = NpoiExcelHelper.GetCellValueNumber<int>(aRow, vColumnCounter, false, 0);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && vPlannedDelivery.Equals(0);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_TargetPrice) {
                    vTargetPrice = NpoiExcelHelper.GetCellValueNumber<decimal>(aRow, vColumnCounter, false, decimal.Zero);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && vTargetPrice.Equals(decimal.Zero);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_Text) {
                    vText = NpoiExcelHelper.GetCellValueString(aRow, vColumnCounter);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && String.IsNullOrWhiteSpace(vText);
                }
                else if (vTableHeader == LocStrings.PriceListTable_Header_LineItemText) {
                    vLineItemText = NpoiExcelHelper.GetCellValueString(aRow, vColumnCounter);
                    vAreAllPropertiesEmpty = vAreAllPropertiesEmpty && String.IsNullOrWhiteSpace(vLineItemText);
                }
                else if (vTableHeader == LocStrings.CommonTableHeader_RecordId) {
                    vRecordId = NpoiExcelHelper.GetCellValueNumber<int>(aRow, vColumnCounter, false, -1);
                }
                
                vColumnCounter++;
            }

            PTPriceArticleInfoViewModel vPriceComponent = null;
            // An id is used once per file and is marked as seen even if no component has it. E.g.
            // id 42 in two rows: the first row updates component 42, the second is treated as new.
            if (vRecordId != -1 && !someUniqueIdsInFile.Contains(vRecordId)) {
                vPriceComponent = GetPriceComponentById(in aPriceList, vRecordId);
                someUniqueIdsInFile.Add(vRecordId);
            }
            
            var vIsNewPriceComponent = false;
            // Unmatched rows, including those with an unknown id, get a fresh component from
            // PTBuilder with blank values; the sheet's record id is not assigned to it.
            if (vPriceComponent == null) {
                vIsNewPriceComponent = true;
                var vProject = aProject.Project;
                vPriceComponent = new PTPriceArticleInfoViewModel(Root.PTBuilder.CreatePriceArticleInfo(ref vProject, "", "", "", 0, 1, "", 0.0m, 0, "", "", "", 0, 0.0m, "", "", ""));
            }
            
            // Values are copied before the add or delete decision, so an existing component is
            // overwritten even when it is about to be deleted.
            vPriceComponent.ArticleNumber              = vArticleNumber;
            vPriceComponent.Description                = vDescription;
            vPriceComponent.VendorMaterialNumber       = vVendorMaterialNumber;
            vPriceComponent.TargetShareOfTotalBusiness = vTargetShareOfTotalBusiness;
            vPriceComponent.TargetQuantity             = vTargetQuantity;
            vPriceComponent.OrdPriceUnit               = vOrdPriceUnit;
            vPriceComponent.NetPrice                   = vNetPrice;
            vPriceComponent.QuantityConversion         = vQuantityConversion;
            vPriceComponent.OrderingUnit               = vOrderingUnit;
            vPriceComponent.ProductionUnit             = vProductionUnit;
            vPriceComponent.Warehouse                  = vWarehouse;
            vPriceComponent.PlannedDelivery            = vPlannedDelivery;
            vPriceComponent.TargetPrice                = vTargetPrice;
            vPriceComponent.Text                       = vText;
            vPriceComponent.LineItemText               = vLineItemText;

            // A new non-empty component is added to both the data model's ListData and the view
            // model's Items; a new empty one is discarded.
            if (vIsNewPriceComponent && !vAreAllPropertiesEmpty) {
                aPriceList.PriceList.ListData.Add(vPriceComponent.GetDataModel());
                aPriceList.Items.Add(vPriceComponent);
                return;
            }

            // An existing component whose row is now empty is removed; its id is already in
            // someUniqueIdsInFile, so the deletion pass will not ask about it again.
            if (vAreAllPropertiesEmpty && !vIsNewPriceComponent) {
                DeletePriceComponent(vPriceComponent);
            }
        }

        /// <summary>
        /// Linear search over Items; returns null when no price component has the id.
        /// </summary>
        private PTPriceArticleInfoViewModel GetPriceComponentById(in PTPriceListViewModel aPriceList, int anId) {

            foreach (var item in aPriceList.Items) {
                if (item is PTPriceArticleInfoViewModel vPriceComponent && vPriceComponent.PTUniqueID == anId) {
                    return vPriceComponent;
                }
            }

            return null;
        }

        /// <summary>
        /// Removes through the parent container; does nothing when the parent is not a
        /// PTContainerViewModel.
        /// </summary>
        private void DeletePriceComponent(PTPriceArticleInfoViewModel aPriceComponent) {
            var vParent = aPriceComponent.Parent as PTContainerViewModel;
            vParent?.DeleteChildNode(aPriceComponent);
        }
        
        #endregion
        #region Handle Deletion

        /// <summary>
        /// aShouldDelete has three states: null asks the user, false keeps everything, true deletes
        /// every component whose id was not met in the file. With null, the first missing id opens
        /// a ConfirmDialogViewModel and returns; its callback removes the dialog and calls this
        /// method again with the answer, so deletion happens only when that callback runs, using
        /// the lists captured here.
        /// </summary>
        private void DeleteNonExistingPriceComponents(PTPriceListViewModel aPriceList, List<int> someUniqueIdsInFile, List<int> someDocumentItemsIds, bool? aShouldDelete = null) {
            if (aShouldDelete == false) {
                return;
            }
            
            
            // If every id was met in the file, no dialog is shown.
            foreach (var vID in someDocumentItemsIds) {

                if (!someUniqueIdsInFile.Contains(vID)) {

                    if (aShouldDelete == null) {
                        var vWindow = aPriceList.GetWindowViewModel();
                        var vConfirmDialog = new ConfirmDialogViewModel(LocStrings.Warning_CommonTitle, LocStrings.Warning_ImportDocument_NewVersion_ConfirmDeleteRecords_Message, (aModel, aResult) => {
                            vWindow.Dialogs.Remove(aModel);
                            DeleteNonExistingPriceComponents(aPriceList, someUniqueIdsInFile, someDocumentItemsIds, aResult);
                        }, LocStrings.CommonButton_DeleteRecords, LocStrings.CommonButton_KeepRecords);
                        vWindow.Dialogs.Add(vConfirmDialog);
                        return; // Recursion
                    }

                    // Only ids were kept, so each component is looked up again before being
                    // deleted.
                    if (aShouldDelete == true) {
                        var vPriceComponentToDelete = GetPriceComponentById(aPriceList, vID);
                        DeletePriceComponent(vPriceComponentToDelete);
                    }
                }
            }
        }


        #endregion

    }
}
