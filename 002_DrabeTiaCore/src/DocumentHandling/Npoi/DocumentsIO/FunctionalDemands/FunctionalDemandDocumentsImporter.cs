/*
 * Imports one functional demand sheet from an Excel workbook into a procurement project, either
 * creating a document or updating an existing one. ImportDocument builds the Excel helper, reads
 * the sheet's configuration and headers, and records the ids the existing document holds. It then
 * passes each row from the fourth on to HandleDemand, which creates, updates or deletes one demand
 * and collects the record ids it sees. A new document is added to the project after all rows are
 * handled. For an existing one, demands whose ids never appeared are offered for deletion through
 * a confirm dialog, whose answer re-enters DeleteNonExistingDemands.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.FunctionalDemands
{
    public sealed class FunctionalDemandDocumentsImporter : NpoiExcelIO
    {

        /// <summary>
        /// Rebuilt on every import for the sheet's document language, and supplies the mapper used
        /// to read the table headers.
        /// </summary>
        private FunctionalDemandDocumentsConstants _constants;

        public FunctionalDemandDocumentsImporter(IRoot aRoot) : base(aRoot)
        {

        }



        /// <summary>
        /// <para>Handle the complete import of one functional demand document from Excel.</para>
        /// <list type="number">
        /// <item>If no document is given, create a document and add it to the project.</item>
        /// <item>If a document is given, update it and offer to delete demands that are no longer in the sheet.</item>
        /// </list>
        /// </summary>
        /// <param name="aProject">Project where document should be imported.</param>
        /// <param name="aSheet">The current worksheet in an Excel file being processed.</param>
        /// <param name="aFunctionalDemandDocument">Existing document to update, or null to create a new one.</param>
        public  void ImportDocument(ref PTProcurementProjectViewModel aProject, in ISheet aSheet, PTFunctionalDemandDocumentViewModel aFunctionalDemandDocument = null)
        {
            // Must run first, because the configuration reader, the header reader and every cell
            // read use the NpoiExcelHelper created here for the sheet's workbook.
            InitializeHelpers(in aSheet);

            // Get configurations, i.e. which indices should be used from the input.
            PTFunctionalDemandDocumentsIOConfigModel config = ExcelTableTemplatesHelpers.GetConfiguration<PTFunctionalDemandDocumentsIOConfigModel>(in aSheet, NpoiExcelHelper);

            IRoot root = Root;
            CultureInfo documentLanguage = config.DocumentLanguage;
            _constants = new FunctionalDemandDocumentsConstants(in root, in documentLanguage);

                // Taken before the null check below replaces a missing document with a new one, so
                // it still tells an update apart from a creation.
                bool alreadyExists = aFunctionalDemandDocument != null;

            // List of ids found in the imported sheet
            List<int> allDemandsIds = new List<int>();

            // List of all Ids that exist in the document to be updated.
            List<int> uniqueIdsInFile = GetUniqueIds(aFunctionalDemandDocument);

            // CreateDocument and GetTableHeaders take the base config type by in, which needs a
            // variable of exactly that type.
            PTIOConfigModelBase baseConfig = config;

            // Create a document if the document didn't already exist.
            if (aFunctionalDemandDocument == null)
            {
                aFunctionalDemandDocument = CreateDocument(ref aProject, in aSheet, in baseConfig);

            }

            // Headers come back in column order, and HandleDemand relies on that order to map each
            // header to a column.
            List<LocString> tableHeaders = ExcelTableTemplatesHelpers.GetTableHeaders(in aSheet, NpoiExcelHelper, in baseConfig, _constants.TableHeadersMapper);

            Dictionary<string, double> importanceWeightMapper = config.ImportanceWeightMapper;

            // Handle all rows in the table.
            HandleDemands(ref aProject, ref aFunctionalDemandDocument, ref allDemandsIds, in aSheet, in tableHeaders, in importanceWeightMapper);

            // The first list holds the ids seen in the sheet and the second the ids the document
            // held before this import. Deletion may only happen once the dialog is answered, after
            // this method has returned.
            if (alreadyExists)
            {
                DeleteNonExistingDemands(aFunctionalDemandDocument, allDemandsIds, uniqueIdsInFile);
            }
            else
            {
                // The new document joins the project only after all its rows have been processed.
                aProject.Items.Add(aFunctionalDemandDocument);
            }
        }

        private void InitializeHelpers(in ISheet aSheet)
        {
            IWorkbook workbook = aSheet.Workbook;
            NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);
        }

        /// <summary>
        /// Returns all the record ids found in the given document
        /// </summary>
        /// <param name="aFunctionalDemandDocument"></param>
        /// <returns>List containing ids on the records in the functional demand document</returns>
        private List<int> GetUniqueIds(PTFunctionalDemandDocumentViewModel aFunctionalDemandDocument = null)
        {
            // Empty when no document is given, otherwise every item's PTUniqueID in item order.
            List<int> uniqueIdsInFile = new List<int>();
            if (aFunctionalDemandDocument == null)
            {
                return uniqueIdsInFile;
            }
            foreach (PTViewModelBase docItem in aFunctionalDemandDocument.Items)
            {
                if (docItem is PTFunctionalDemandViewModel demand)
                {
                    uniqueIdsInFile.Add(demand.PTUniqueID);
                }
                else
                {
                    // One item that is not a functional demand aborts the whole import before any
                    // row is read.
                    throw AssertHelpers.CreateException<NotSupportedException>(Root, LocStrings.Exception_ObjectOfWrongType);
                }
            }
            return uniqueIdsInFile;
        }

        /// <summary>
        /// Create a document and return it
        /// </summary>
        /// <param name="aProject">The project where the document is to be added</param>
        /// <param name="aSheet">The Excel sheet to read the title from</param>
        /// <param name="someConfigs">Import configuration</param>
        /// <returns>The  newly created Excel document is returned.</returns>
        private PTFunctionalDemandDocumentViewModel CreateDocument(ref PTProcurementProjectViewModel aProject, in ISheet aSheet,
                                                   in PTIOConfigModelBase someConfigs)
        {
            var projVersion = aProject.Project;
            PTDocumentModel newDoc = Root.PTBuilder.CreateInProject_FunctionalDemandDocument(ref projVersion, someConfigs.DocumentLanguage);

            // The title comes from row index 1, cell 1, while the demand rows begin at row index
            // 3.
            IRow row = aSheet.GetRow(1);
            newDoc.Title = NpoiExcelHelper.GetCellValueString(in row, 1);

            return new PTFunctionalDemandDocumentViewModel(in newDoc);
        }
                    
        /// <summary>
        /// Handle all rows
        /// </summary>
        /// <param name="aProject">Project the document belongs to</param>
        /// <param name="aDocument">Document ViewModel</param>
        /// <param name="aSheet">Excel sheet</param>
        private void HandleDemands(ref PTProcurementProjectViewModel aProject, ref PTFunctionalDemandDocumentViewModel aDocument, ref List<int> someUniqueIdsInFile, in ISheet aSheet, in List<LocString> someTableHeaders, in Dictionary<string, double> anImportanceWeightMapper)
        {
            // NPOI row indices are zero-based, so this is the fourth sheet row. LastRowNum is
            // inclusive, and rows never created in the file come back null and are skipped.
            int startRow = 3; // Starting row of the demands
            for (int i = startRow; i <= aSheet.LastRowNum; i++)
            {
                IRow row = aSheet.GetRow(i);
                if (row != null)
                {
                    HandleDemand(ref aProject, ref aDocument, ref someUniqueIdsInFile,in row, in someTableHeaders, in anImportanceWeightMapper);
                }
            }
        }

        /// <summary>
        /// Handle one row in the Excel file, i.e. create or update a ViewModel and add it to the document.
        /// </summary>
        /// <param name="aProject">Project the document belongs to</param>
        /// <param name="aDocument">Document ViewModel</param>
        /// <param name="aRow">Excel row</param>
        private void HandleDemand(ref PTProcurementProjectViewModel aProject, ref PTFunctionalDemandDocumentViewModel aDocument, ref List<int> someUniqueIdsInFile, in IRow aRow, in List<LocString> someTableHeaders, in Dictionary<string, double> anImportanceWeightMapper)
        {
            string newDemandTitle = null;
            // Weight 1 is also what an empty importance cell yields, so a sheet without an
            // importance column leaves every demand at 1.
            double weight = 1;
            string newDetailedDescription = null;
            string newAttachments = null;
            string newCommentDescription = null;
            string newAttachmentDescription = null;
            string newEvalMethod = null;
            string req5pts = null;
            string req4pts = null;
            string req3pts = null;
            string req2pts = null;
            string req1pt = null;
            string req0pts = null;
            string newPersonResponsible = null;
            int id = -1;
            // Stays true only while every read cell is blank. The record id cell does not count,
            // so a row holding only an id is treated as empty.
            bool allValuesNull = true;

            // Get props by ViewModel type
            PTProcurementProject aProjectUpdatedModel = aProject.Project;

            // Column numbers follow header order starting at 1. Every header advances the count,
            // even one that no branch here matches, so unmatched headers still occupy a column.
            var colNum = 1;
            foreach (LocString tableHeader in someTableHeaders)
            {
                if (tableHeader == LocStrings.DemandTable_Header_DemandStatement)
                {
                    newDemandTitle = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(newDemandTitle);
                }
                else if (tableHeader == LocStrings.DemandTable_Header_Importance)
                {
                    var cellValueString = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    weight = GetWeightByImportanceValue(in anImportanceWeightMapper, in cellValueString);
                    allValuesNull &= String.IsNullOrWhiteSpace(cellValueString);
                }
                else if (tableHeader == LocStrings.DemandTable_Header_Description)
                {
                    newDetailedDescription = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(newDetailedDescription);
                }
                // Comma Separated File Paths
                else if (tableHeader == LocStrings.DemandTable_Header_Attachments)
                {
                    newAttachments = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(newAttachments);
                }
                else if (tableHeader == LocStrings.DemandTable_Header_CommentInstruction)
                {
                    newCommentDescription = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(newCommentDescription);
                }
                else if (tableHeader == LocStrings.DemandTable_Header_AttachmentInstruction)
                {
                    newAttachmentDescription = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(newAttachmentDescription);
                }
                else if (tableHeader == LocStrings.FunctionalDemandTable_Header_EvaluationMethod)
                {
                    newEvalMethod = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(newEvalMethod);
                }
                else if (tableHeader == LocStrings.FunctionalDemandDialogBox_Label_Req_5)
                {
                    req5pts = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(req5pts);
                }
                else if (tableHeader == LocStrings.FunctionalDemandDialogBox_Label_Req_4)
                {
                    req4pts = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(req4pts);
                }
                else if (tableHeader == LocStrings.FunctionalDemandDialogBox_Label_Req_3)
                {
                    req3pts = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(req3pts);
                }
                else if (tableHeader == LocStrings.FunctionalDemandDialogBox_Label_Req_2)
                {
                    req2pts = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(req2pts);
                }
                else if (tableHeader == LocStrings.FunctionalDemandDialogBox_Label_Req_Single)
                {
                    req1pt = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(req1pt);
                }
                else if (tableHeader == LocStrings.FunctionalDemandDialogBox_Label_Req_None)
                {
                    req0pts = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(req0pts);
                }
                else if (tableHeader == LocStrings.DemandTable_Header_Responsible)
                {
                    newPersonResponsible = NpoiExcelHelper.GetCellValueString(in aRow, colNum);
                    allValuesNull &= String.IsNullOrWhiteSpace(newPersonResponsible);
                }
                else if (tableHeader == LocStrings.CommonTableHeader_RecordId)
                {
                    // A missing or unreadable id gives -1, which means no existing demand is
                    // looked up.
                    id = NpoiExcelHelper.GetCellValueNumber<int>(in aRow, colNum, false, -1);

                }
                colNum++;

            }

           

            PTFunctionalDemandViewModel demand = null;
            // Only the first row carrying a given id updates that demand. A repeated id, like an
            // id the document doesn't have, leaves demand null, so a new demand is created. The id
            // is recorded as seen either way.
            if (id != -1 && !someUniqueIdsInFile.Contains(id))
            {
                demand = GetDemandById(in aDocument, id);
                someUniqueIdsInFile.Add(id);
            }

            bool demandDidNotExist = false;
            // if the demand didn't exist, create a new one
            if (demand == null)
            {
                demandDidNotExist = true;
                // New demands get their title and evaluation method through the builder, so only
                // updated demands set them in the else branch.
                demand = new PTFunctionalDemandViewModel(Root.PTBuilder.CreateFunctionalDemand(ref aProjectUpdatedModel, newDemandTitle, newEvalMethod, false, 6));
            }
            // if the demand did exist, update it
            else
            {
                demand.Title = newDemandTitle;
                demand.EvalMethod = newEvalMethod;
            }
            // Every remaining field is overwritten from the row, so blank cells clear the matching
            // values on an updated demand.
            demand.Weight = weight;
            demand.DetailedDescription = newDetailedDescription;
            // The attachments cell holds comma-separated file paths, converted into attachment
            // files against the project.
            demand.Attachments = Root.DemandHelper.ConvertCommaSeparatedStringToAttachmentFiles(ref aProjectUpdatedModel, newAttachments);
            demand.CommentDescription = newCommentDescription;
            demand.AttachmentDescription = newAttachmentDescription;
            demand.RequirementFor5Points = req5pts;
            demand.RequirementFor4Points = req4pts;
            demand.RequirementFor3Points = req3pts;
            demand.RequirementFor2Points = req2pts;
            demand.RequirementFor1Point = req1pt;
            demand.RequirementFor0Points = req0pts;
            
            // Initials are computed from the same cell value, so both fields follow the sheet
            // together.
            demand.PersonResponsible.FullName = newPersonResponsible;
            demand.PersonResponsible.Initials = StringHelpers.GetInitials(newPersonResponsible);
            
            // A new demand goes into both the document model's ListData and the view model's Items
            // so the two stay in step, while a new demand from an all-blank row is dropped. An
            // existing demand whose row is all blank is deleted, and since its id was recorded as
            // seen, DeleteNonExistingDemands does not ask about it again.
            if (demandDidNotExist && !allValuesNull)
            {
                aDocument.FunctionalDemandDocument.ListData.Add(demand.GetDataModel());
                aDocument.Items.Add(demand);
            }
            else if (allValuesNull && !demandDidNotExist)
            {
                DeleteDemand(demand);
            }

        }

        /// <summary>
        /// A linear search over the document items by PTUniqueID that returns null when nothing
        /// matches. The cast throws if the matching item is not a functional demand.
        /// </summary>
        private PTFunctionalDemandViewModel GetDemandById(in PTFunctionalDemandDocumentViewModel aDocument, int anId) 
        {
            foreach (PTViewModelBase pTViewModel in aDocument.Items)
            {
                int PTid = pTViewModel.GetDataModel().PTUniqueID;
                if (anId == PTid)
                {
                    return (PTFunctionalDemandViewModel)pTViewModel;
                }
            }
            return null;
        }

        /// <summary>
        /// Removal goes through the parent container, and a demand whose parent is not a
        /// PTContainerViewModel stays in place.
        /// </summary>
        private void DeleteDemand(PTFunctionalDemandViewModel aDemand)
        {
            if(aDemand.Parent is PTContainerViewModel parent)
            {
                parent.DeleteChildNode(aDemand);
            }
        }

        /// <summary>
        /// aShouldDelete has three states. false skips everything, and true deletes every document
        /// id missing from the sheet. null shows one dialog at the first missing id and returns.
        /// When no ids are missing, no dialog appears.
        /// </summary>
        private void DeleteNonExistingDemands(PTFunctionalDemandDocumentViewModel aDocument, List<int> someUniqueIdsInFile, List<int> someDocumentItemsIds, bool? aShouldDelete = null)
        {
            if (aShouldDelete == false)
            {
                return;
            }

            foreach(int docId in someDocumentItemsIds)
            {
                if (!someUniqueIdsInFile.Contains(docId) )
                {
                    if(!aShouldDelete.HasValue)
                    {
                        WindowViewModel window = aDocument.GetWindowViewModel();

                        ConfirmDialogViewModel redundantDialog = new ConfirmDialogViewModel(
                            LocStrings.Warning_CommonTitle,
                            LocStrings.Warning_ImportDocument_NewVersion_ConfirmDeleteRecords_Message,
                            (aModel, aResult) => {
                                // The dialog is closed first, then the whole pass reruns with the
                                // user's choice, starting again from the first id.
                                window.Dialogs.Remove(aModel);
                                DeleteNonExistingDemands(aDocument, someUniqueIdsInFile, someDocumentItemsIds, aResult); 
                            },
                            LocStrings.CommonButton_DeleteRecords,
                            LocStrings.CommonButton_KeepRecords
                        );

                        window.Dialogs.Add(redundantDialog);
                        return;
                    }
                    if(aShouldDelete == true)
                    {
                        // The demand is looked up again by id at deletion time, because the dialog
                        // can be answered after the import has returned.
                        PTFunctionalDemandViewModel demandToDelete = GetDemandById(in aDocument, docId);
                        DeleteDemand(demandToDelete);
                    }
                }
            }
        }

        private double GetWeightByImportanceValue(in Dictionary<string, double> anImportanceWeightMapper, in string anImportanceValue)
        {
            // An empty importance cell gives weight 1, the same as the default in HandleDemand. A
            // non-empty value is matched to a mapper key ignoring case, as the sheet's dropdown
            // accepts it in any case; a value that is no mapper key throws KeyNotFoundException.
            if (String.IsNullOrWhiteSpace(anImportanceValue))
            {
                return 1;
            }
            // If two keys differ only in case, whichever the dictionary enumerates first wins.
            foreach (var importanceKey in anImportanceWeightMapper.Keys)
            {
                if (String.Equals(importanceKey, anImportanceValue, StringComparison.OrdinalIgnoreCase))
                {
                    return anImportanceWeightMapper[importanceKey];
                }
            }
            return anImportanceWeightMapper[anImportanceValue];
        }


    }
}
