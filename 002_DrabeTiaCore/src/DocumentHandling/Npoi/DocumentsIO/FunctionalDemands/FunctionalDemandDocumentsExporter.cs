using System;
using System.Collections.Generic;
using System.Globalization;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.IOConfig;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.FunctionalDemands;

/// <summary>
/// Writes functional demands, or an empty template, into one sheet. Each export call recreates the
/// helpers, so an instance can be reused for different sheets and languages.
/// </summary>
public sealed class FunctionalDemandDocumentsExporter : NpoiExcelIO
{
    #region Fields

    private FunctionalDemandDocumentsConstants _constants;
    private ExcelStyles _excelStyles;
    private IDataValidationHelper _validationHelper;

    #endregion Fields

    public FunctionalDemandDocumentsExporter(IRoot aRoot) : base(aRoot) { }

    // While this export can be used to export a template, this should not be used in this way!
    public void ExportDocument(in CultureInfo         aDocumentLanguage, ref ISheet aSheet, in DocumentsIOOptions aDocumentIOType,
                               in PTFunctionalDemandDocumentViewModel aFunctionalDemandDocument,
                               List<LocString>        someColumnTitles = null)
    {
        // Initialize all helpers needed for the excel export
        InitializeHelpers(in aDocumentLanguage, ref aSheet);

        // Configs
        PTFunctionalDemandDocumentsIOConfigModel configModel = GetConfigModel(in aDocumentLanguage);
        // DocumentIOType is carried in the configuration that is embedded into the sheet at the
        // end.
        configModel.DocumentIOType = aDocumentIOType;

        // Determine all column titles
        if (someColumnTitles == null)
        {
            // Without explicit titles, the full column set from the constants is used and nothing
            // is appended.
            someColumnTitles = _constants.GetAllTableColumnTitles();
        }
        else
        {
            // This appends to the caller's list, so the caller's list also gains the missing mandatory
            // columns. They land after the requested ones and are hidden later in InsertHeaders.
            AddMissingColumnTitles(someColumnTitles, _constants.GetAllMandatoryTableColumnTitles());
        }

        InsertData(ref configModel, ref aSheet, aFunctionalDemandDocument.Title, in someColumnTitles, in aFunctionalDemandDocument);
    }

    // This export should ONLY be used to create a template.
    public void ExportTemplate(in CultureInfo aDocumentLanguage, ref ISheet aSheet, in DocumentsIOOptions aDocumentIOType,
                               in string aTitle, List<LocString> someColumnTitles = null)
    {
        InitializeHelpers(in aDocumentLanguage, ref aSheet);

        // Configs
        PTFunctionalDemandDocumentsIOConfigModel configModel = GetConfigModel(in aDocumentLanguage);
        configModel.DocumentIOType = aDocumentIOType;

        // Determine all column titles
        someColumnTitles = someColumnTitles ?? _constants.GetAllOptionalTableColumnTitles();

        InsertData(ref configModel, ref aSheet, in aTitle, in someColumnTitles);
    }

    private void InitializeHelpers(in CultureInfo aDocumentLanguage, ref ISheet aSheet)
    {
        _constants    = new FunctionalDemandDocumentsConstants(Root, in aDocumentLanguage);
        var workbook  = aSheet.Workbook;
        NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);
        _excelStyles    = new ExcelStyles(ref workbook);
        // The cast needs an XSSF (.xlsx) sheet. Any other ISheet implementation throws
        // InvalidCastException here, before anything is written.
        _validationHelper = new XSSFDataValidationHelper((XSSFSheet)aSheet);
    }

    private void InsertData(ref PTFunctionalDemandDocumentsIOConfigModel someConfigs, ref ISheet aSheet, in string aTitle,
                            in List<LocString> someColumnTitles, in PTFunctionalDemandDocumentViewModel aFunctionalDemandDocument = null)
    {
        // Offset the row in which functional demands are inserted by two lines for the info about DocumentType and the title of this table.
        var rowCounter = 3;

        // Only insert functional demands when there is any data to export.
        if (aFunctionalDemandDocument != null)
        {
            // Insert all given functional demands from the document.
            InsertFunctionalDemands(someConfigs.DocumentLanguage, ref aSheet,
                                    ref rowCounter, in someColumnTitles, aFunctionalDemandDocument);

            // Only a document export records the document id. A template keeps the default id.
            someConfigs.DocumentId = aFunctionalDemandDocument.PTUniqueID;
        }
        else
        {
            // Create an empty data row when there is nothing to export.
            aSheet.CreateRow(rowCounter);
        }

        // After inserting data, all headers must be inserted.
        InsertHeaders(ref someConfigs, ref aSheet, aTitle, someColumnTitles);

        // Enable auto-filters for the excel sheet.
        ExcelTableTemplatesHelpers.SetAutoFilters(ref aSheet);

        // Finally, merge the bottom row for powered by DrabeTia label,
        // and merge the title row to dislay a title over the whole table.
        ExcelTableTemplatesHelpers.MergePoweredByDrabeTiaRow(ref aSheet);
        ExcelTableTemplatesHelpers.MergeTitleRow(ref aSheet);

        // Insert PT specific information into sheet.
        ExcelTableTemplatesHelpers.InsertConfigurations(ref aSheet, someConfigs);

        // Finally, after laying out everything, set active cell to A1.
        ExcelTableTemplatesHelpers.SetActiveCell(ref aSheet);
        SetTabColor(ref aSheet, ColorHelpers.FromRgb(0x7B539D));

        // Protect excel sheet when everything has been done
        ExcelTableTemplatesHelpers.ProtectSheet(ref aSheet, Root.ApplicationViewModel.AppSettings.ExcelSheetPassword);
    }

    private PTFunctionalDemandDocumentsIOConfigModel GetConfigModel(in CultureInfo aDocumentLanguage)
    {
        return new PTFunctionalDemandDocumentsIOConfigModel
        {
            DocumentType = EPTTypes.FunctionalDemandDocument,
            DocumentLanguage = aDocumentLanguage,
            ImportanceWeightMapper = _constants.GetImportanceWeightMapper(in aDocumentLanguage)
        };
    }

    private void InsertFunctionalDemands(
        in CultureInfo aDocumentLanguage, ref ISheet aSheet, ref int aRowCounter, 
        in List<LocString> someColumnTitles, in PTFunctionalDemandDocumentViewModel aFunctionalDemandDocument)
    {
        foreach (PTViewModelBase functionalDemand in aFunctionalDemandDocument.Items)
        {
            if (functionalDemand is PTFunctionalDemandViewModel functionalDemandVM)
            {
                InsertFunctionalDemand(in aDocumentLanguage, ref aSheet, in aRowCounter, in someColumnTitles, functionalDemandVM);

                // Increment row for next line
                ++aRowCounter;
            }
            else
            {
                // One item that is not a functional demand aborts the whole export. Rows already
                // created stay in the sheet.
                throw Root.ExceptionFactory.CreateException<InvalidOperationException>(LocStrings.Exception_ObjectOfWrongType);
            }
        }
    }

    private void InsertFunctionalDemand(in CultureInfo aDocumentLanguage, ref ISheet aSheet,
                                        in int aRowNumber, in List<LocString> someColumnTitles,
                                        PTFunctionalDemandViewModel aDemand)
    {
        var globalRowStyle = _excelStyles.ExcelTableTemplateDataRowCellStyle;
        var curRow         = aSheet.CreateRow(aRowNumber);
        var colindex       = 1; // Skip first column so that it is easier to insert another uneditable column.

        // The order of someColumnTitles fixes the cell order. It must be the same list, in the
        // same order, that InsertHeaders walks, or values end up under the wrong headers.
        foreach (LocString columnTitle in someColumnTitles)
        {
            if (columnTitle == LocStrings.DemandTable_Header_DemandStatement)
            {
                curRow.CreateCell(colindex, aDemand.Title, globalRowStyle);
            }
            else if (columnTitle == LocStrings.DemandTable_Header_Importance)
            {
                // The numeric weight becomes a localized label in the document language. It must
                // match an entry of the importance dropdown so the cell passes validation.
                var weightLocString = _constants.GetImportanceLocStringByWeight(aDemand.Weight);
                var weight = Root.LanguageManager.Resolve(aDocumentLanguage, weightLocString);
                curRow.CreateCell(colindex, weight, globalRowStyle);
            }
            else if (columnTitle == LocStrings.DemandTable_Header_Description)
            {
                curRow.CreateCell(colindex, aDemand.DetailedDescription, globalRowStyle);
            }
            else if (columnTitle == LocStrings.DemandTable_Header_Attachments)
            {
                curRow.CreateCell(colindex, aDemand.AttachmentNames, globalRowStyle);
            }
            else if (columnTitle == LocStrings.DemandTable_Header_CommentInstruction)
            {
                curRow.CreateCell(colindex, aDemand.CommentDescription, globalRowStyle);
            }
            else if (columnTitle == LocStrings.DemandTable_Header_AttachmentInstruction)
            {
                curRow.CreateCell(colindex, aDemand.AttachmentDescription, globalRowStyle);
            }
            else if (columnTitle == LocStrings.FunctionalDemandTable_Header_EvaluationMethod)
            {
                curRow.CreateCell(colindex, aDemand.EvalMethod, globalRowStyle);
            }
            else if (columnTitle == LocStrings.FunctionalDemandDialogBox_Label_Req_5)
            {
                // RequirementLevels is indexed 0 to 5 directly, so every demand needs at least six
                // levels or this throws.
                curRow.CreateCell(colindex, aDemand.RequirementLevels[5].RequirementDescription, globalRowStyle);
            }
            else if (columnTitle == LocStrings.FunctionalDemandDialogBox_Label_Req_4)
            {
                curRow.CreateCell(colindex, aDemand.RequirementLevels[4].RequirementDescription, globalRowStyle);
            }
            else if (columnTitle == LocStrings.FunctionalDemandDialogBox_Label_Req_3)
            {
                curRow.CreateCell(colindex, aDemand.RequirementLevels[3].RequirementDescription, globalRowStyle);
            }
            else if (columnTitle == LocStrings.FunctionalDemandDialogBox_Label_Req_2)
            {
                curRow.CreateCell(colindex, aDemand.RequirementLevels[2].RequirementDescription, globalRowStyle);
            }
            else if (columnTitle == LocStrings.FunctionalDemandDialogBox_Label_Req_Single)
            {
                curRow.CreateCell(colindex, aDemand.RequirementLevels[1].RequirementDescription, globalRowStyle);
            }
            else if (columnTitle == LocStrings.FunctionalDemandDialogBox_Label_Req_None)
            {
                curRow.CreateCell(colindex, aDemand.RequirementLevels[0].RequirementDescription, globalRowStyle);
            }
            else if (columnTitle == LocStrings.DemandTable_Header_Responsible)
            {
                // A demand without a responsible person gets a cell created with a null value.
                curRow.CreateCell(colindex, aDemand.PersonResponsible?.FullName, globalRowStyle);
            }
            else if (columnTitle == LocStrings.CommonTableHeader_RecordId)
            {
                curRow.CreateCell(colindex, aDemand.PTUniqueID, globalRowStyle);
            }
            
            // increment column index for next cell insertion
            ++colindex;
        }
    }

    /// <summary>
    /// This adds a list validation to one column, from the first data row to the last sheet row.
    /// </summary>
    private void CreateImportanceDropdown(ref ISheet aSheet, in int aCellIndex)
    {
        var importancePrompt     = _constants.ImportanceDropdownPrompt;
        var importanceConstraint = _constants.ImportanceDropdownConstraint;
        
        // This is zero-based row 3, the first data row, right under the header row at index 2.
        var firstRow             = 3; // The first dropdown row is placed under the header row.
        // This is the zero-based index of the last row an .xlsx sheet allows (1,048,576 rows). The
        // dropdown therefore also covers rows added later by hand.
        var lastRow              = 1048575; // Excel table last row
        var constraintCellRange  = new CellRangeAddressList(firstRow, lastRow, aCellIndex, aCellIndex);

        // Create validation constraint and validation
        var validationConstraint = _validationHelper.CreateExplicitListConstraint(importanceConstraint);
        var dataValidation       = _validationHelper.CreateValidation(validationConstraint, constraintCellRange);

        // Add data validation to sheet
        dataValidation.CreatePromptBox(importancePrompt[0], importancePrompt[1]);
        // The prompt text is stored with the validation but not shown when a cell is selected.
        dataValidation.ShowPromptBox = false;
        dataValidation.SuppressDropDownArrow = true;

        aSheet.AddValidationData(dataValidation);
    }
    
    private void InsertHeaders(ref PTFunctionalDemandDocumentsIOConfigModel someConfigs, ref ISheet aSheet,
                               in string aTitle, in List<LocString> someColumnTitles)
    {
        // Create constants for cell access.
        var titleRow        = 1;
        var titleCellIndex  = 1;

        // This expects row 1 and its cell 1 to exist already. GetRow returns null for rows never
        // created.
        aSheet.GetRow(titleRow)
              .GetCell(titleCellIndex)
              .SetCellValue(aTitle);

        var headerRowIndex          = 2;
        var curRow                  = aSheet.GetRow(headerRowIndex);
        var mandatoryColumnTitles   = _constants.GetAllMandatoryTableColumnTitles();
        var unlockedCellStyle       = _excelStyles.UnlockedHeaderCellStyle;
        var languageManager         = Root.LanguageManager;
            
        // This starts at column 1 like InsertFunctionalDemand, so each header sits above its data
        // column.
        var cellIndex = 1; // Skip the first column for easier inserting.
        foreach (LocString columnTitle in someColumnTitles)
        {
            var columnName = languageManager.Resolve(someConfigs.DocumentLanguage, columnTitle);
            CreateHeaderCell(ref aSheet, in curRow, in cellIndex, unlockedCellStyle,
                             in columnName, _constants.GetColumnWidthByTitleLocString(columnTitle));
            
            var tableHeaderKey = _constants.GetTableHeadersKeyByValue(in columnTitle);
            // The localized header text is stored under a language-independent key in the embedded
            // configuration.
            someConfigs.TableHeaders.Add(tableHeaderKey, columnName);
            
            // Only if the Excel header encountered is the DemandTable_Header_Importance, then
            // generate Dropdown.
            if (columnTitle == LocStrings.DemandTable_Header_Importance)
            {
                CreateImportanceDropdown(ref aSheet, in cellIndex);
            }

            // Mandatory columns are still written and registered in TableHeaders, only hidden from
            // view.
            if (mandatoryColumnTitles.Contains(columnTitle))
            {
                aSheet.SetColumnHidden(cellIndex, true);
            }

            ++cellIndex;
        }
    }
}
