/*
 * Writes a demand or policy text document, a chapter inside it, or an empty template onto an NPOI
 * worksheet as a protected Excel table that can later be imported again. Each public export first
 * calls InitializeHelpers, which rebuilds the constants, styles and validation helper shared as
 * fields, and then builds a config model whose document type comes from T. The private InsertData
 * then writes chapter and demand rows from row index 3 downward, recursing through nested chapters
 * with one shared row counter. Only after that does it fill the title, headers and dropdowns and
 * embed the config in the sheet, and it protects the sheet as its last step.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.Demands
{
    using Common;
    using Helpers;
    using Localization;
    using Models;
    using Models.IOConfig;
    using NpoiHelpers;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;
    using System;
    using System.Collections.Generic;
    using ViewModels.PTViewModels;
    using DrabeTia.Core.DocumentHandling.Common;

    /// <summary>
    /// A class for exporting documents as Excel tables.
    /// </summary>
    public sealed class TextDocumentsExporter<T> : NpoiExcelIO where T : PTTextDocumentViewModel
    {
        /// <summary>
        /// Rebuilt on every export from the project and language; it supplies the column title
        /// lists, value mappers and dropdown texts that all later steps read.
        /// </summary>
        private TextDocumentsConstants _constants;
        /// <summary>
        /// Styles belong to the workbook of the sheet that is being exported, so they are recreated
        /// by InitializeHelpers for each export.
        /// </summary>
        private ExcelStyles _excelStyles;
        /// <summary>
        /// Bound to the single sheet passed to InitializeHelpers; dropdown validations made through
        /// it only make sense on that sheet.
        /// </summary>
        private IDataValidationHelper _validationHelper;

        /// <summary>
        /// The constructor as per the <see cref="NpoiExcelIO"/> base class.
        /// </summary>
        public TextDocumentsExporter(IRoot aRoot)
            : base(aRoot)
        {
        }

        /// <summary>
        /// Exports a container that may be the document itself or a subcontainer in it as an Excel table.
        /// It also adds metadata to be used for Import.
        /// </summary>
        /// <param name="aDocumentLanguage">The language of the text document.</param>
        /// <param name="aSheet">The sheet to export it as.</param>
        /// <param name="aDocumentIOType">The type this export is targeted for.</param>
        /// <param name="aTextDocument">The text document itself.</param>
        /// <param name="aRootContainer">The container that should be treated as "root" - documents, chapters or subchapters.</param>
        /// <param name="someColumnTitles">The column titles to use for this kind of Excel export.</param>
        /// <exception cref="NotSupportedException">Thrown if the document type is not supported.</exception>
        public void ExportContainer(
            in System.Globalization.CultureInfo aDocumentLanguage,
            ref ISheet aSheet,
            in DocumentsIOOptions aDocumentIOType,
            in T aTextDocument,
            PTContainerViewModel aRootContainer = null,
            List<LocString> someColumnTitles = null)
        {
            // The project is looked up among the ancestors only, not the document itself, and
            // InitializeHelpers must run before GetConfigModel because the latter reads
            // _constants.
            PTProcurementProjectViewModel project = aTextDocument.FindAncestor<PTProcurementProjectViewModel>(shouldEvaluateSelf: false);
            InitializeHelpers(in project, in aDocumentLanguage, ref aSheet);
            PTTextDocumentsIOConfigModel configModel = GetConfigModel(in aDocumentLanguage);

            // A null container means the whole document, titled with the document title; a chapter
            // gives the chapter title, and any other container leaves the title empty.
            string documentTitle = string.Empty;
            if (aRootContainer == null)
            {
                aRootContainer = aTextDocument;
                documentTitle = aTextDocument.Title;
            }
            else if (aRootContainer is PTChapterViewModel chapter)
            {
                documentTitle = chapter.Title;
            }

            // Document and root container ids are set only here, so a container export can be
            // matched back on import, while template exports leave them unset.
            configModel.DocumentIOType = aDocumentIOType;
            configModel.DocumentId = aTextDocument.PTUniqueID;
            configModel.RootContainerId = aRootContainer.PTUniqueID;

            // With no titles given every column is exported; given titles keep their order, with
            // the mandatory ones appended.
            if (someColumnTitles == null)
            {
                someColumnTitles = _constants.GetAllTableColumnTitles();
            }
            else
            {
                // The missing mandatory columns are added to the list the caller passed in, so that
                // list is changed.
                AddMissingColumnTitles(someColumnTitles, _constants.GetAllMandatoryTableColumnTitles());
            }

            // The non-null root container makes InsertData walk its items instead of writing an
            // empty template row.
            InsertData(in project, ref configModel, ref aSheet, in documentTitle, in someColumnTitles, in aRootContainer);
        }

        /// <summary>
        /// Exports a procurement project as an Excel table template that may be used for demand creation.
        /// It also adds metadata to be used for Import.
        /// </summary>
        /// <param name="aProject">The procurement project from which the document orginates.</param>
        /// <param name="aDocumentLanguage">The language of the document.</param>
        /// <param name="aSheet">The sheet to export it as.</param>
        /// <param name="aDocumentIOType">The type this export is targeted for.</param>
        /// <param name="aTitle">The title to use for this export.</param>
        /// <param name="someColumnTitles">The column titles to use for this kind of Excel export.</param>
        public void ExportTemplate(
            in PTProcurementProjectViewModel aProject,
            in System.Globalization.CultureInfo aDocumentLanguage,
            ref ISheet aSheet,
            in DocumentsIOOptions aDocumentIOType,
            in string aTitle,
            List<LocString> someColumnTitles = null)
        {
            // No document exists here, so only the project and language drive the constants.
            InitializeHelpers(in aProject, in aDocumentLanguage, ref aSheet);
            PTTextDocumentsIOConfigModel configModel = GetConfigModel(in aDocumentLanguage);
            configModel.DocumentIOType = aDocumentIOType;

            // A template defaults to the optional columns only, and unlike ExportContainer no
            // mandatory columns are added to titles the caller passes.
            if (someColumnTitles == null)
            {
                someColumnTitles = _constants.GetAllOptionalTableColumnTitles();
            }

            // No container is passed, so InsertData writes only one empty row at index 3 before
            // the headers.
            InsertData(in aProject, ref configModel, ref aSheet, in aTitle, in someColumnTitles);
        }

        /// <summary>
        /// Replaces every shared helper, including the base class NpoiExcelHelper, so an exporter
        /// can be reused for another sheet or workbook.
        /// </summary>
        private void InitializeHelpers(in PTProcurementProjectViewModel aProject, in System.Globalization.CultureInfo aDocumentLanguage, ref ISheet aSheet)
        {
            _constants = new TextDocumentsConstants(in aProject, in aDocumentLanguage);
            IWorkbook workbook = aSheet.Workbook;
            NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);
            _excelStyles = new ExcelStyles(ref workbook);
            // The cast throws InvalidCastException for any sheet that is not an XSSF (.xlsx)
            // sheet.
            _validationHelper = new XSSFDataValidationHelper((XSSFSheet)aSheet);
        }

        private PTTextDocumentsIOConfigModel GetConfigModel(in System.Globalization.CultureInfo aDocumentLanguage)
        {
            // Row type 0 and "no" are the defaults recorded for import; the mappers translate
            // localized cell texts back into values.
            var configModel = new PTTextDocumentsIOConfigModel()
            {
                DocumentLanguage = aDocumentLanguage,
                ImportanceDemandComplianceTypeTitleMapper = _constants.GetImportanceDemandComplianceTypeTitleMapper(in aDocumentLanguage),
                RowTypeMapper = _constants.GetRowTypeMapper(in aDocumentLanguage),
                DefaultRowType = 0,
                YesNoMapper = _constants.GetYesNoMapper(in aDocumentLanguage),
                DefaultYesNo = false
            };

            // The match is on the exact type, so a subclass of either supported view model also
            // throws NotSupportedException.
            configModel.DocumentType = typeof(T) switch
            {
                Type t when t == typeof(PTDemandDocumentViewModel) => EPTTypes.DemandDocument,
                Type t when t == typeof(PTPolicyRegulatoryDocumentViewModel) => EPTTypes.PolicyDocument,
                _ => throw AssertHelpers.CreateException<NotSupportedException>(Root, LocStrings.Exception_ObjectOfWrongType),
            };

            return configModel;
        }

        /// <summary>
        /// Writes the data rows first, then the headers and sheet decorations, and protects the
        /// sheet last so the protection covers every earlier change.
        /// </summary>
        private void InsertData(
            in PTProcurementProjectViewModel aProject,
            ref PTTextDocumentsIOConfigModel someConfigs,
            ref ISheet aSheet,
            in string aTitle,
            in List<LocString> someColumnTitles,
            in PTContainerViewModel aContainer = null)
        {
            // Data starts at row index 3, below the title row 1 and header row 2; CreateDropdown
            // uses the same first row and must stay in step.
            const int cStartRow = 3;

            int rowCounter = cStartRow;
            int chapterLevel = 1;
            if (aContainer != null)
            {
                // rowCounter is passed by ref so that every nested level advances the same counter
                // and rows never overlap.
                InsertData(in aProject, someConfigs.DocumentLanguage, ref aSheet, ref rowCounter, in someColumnTitles, aContainer.Items, chapterLevel);
            }
            else
            {
                // Without data the first data row is still created, so the table area below the
                // headers exists in an empty template.
                _ = aSheet.CreateRow(cStartRow);
            }

            // InsertHeaders also fills someConfigs.TableHeaders, so it has to run before
            // InsertConfigurations writes the config into the sheet.
            InsertHeaders(ref someConfigs, ref aSheet, aTitle, someColumnTitles);

            ExcelTableTemplatesHelpers.SetAutoFilters(ref aSheet);

            ExcelTableTemplatesHelpers.MergePoweredByDrabeTiaRow(ref aSheet);
            ExcelTableTemplatesHelpers.MergeTitleRow(ref aSheet);

            ExcelTableTemplatesHelpers.InsertConfigurations(ref aSheet, someConfigs);

            ExcelTableTemplatesHelpers.SetActiveCell(ref aSheet);

            SetTabColor(ref aSheet, ColorHelpers.FromRgb(0x0077B5));
            // Protection uses the password from the application settings.
            ExcelTableTemplatesHelpers.ProtectSheet(ref aSheet, Root.ApplicationViewModel.AppSettings.ExcelSheetPassword);
        }

        /// <summary>
        /// Writes one container level: demands at this level first, then each chapter together with
        /// its subtree. For example, items [demand A, chapter C containing demand B] starting at
        /// row 3 give A on row 3, C on row 4 and B on row 5.
        /// </summary>
        private void InsertData(
            in PTProcurementProjectViewModel aProject,
            in System.Globalization.CultureInfo aDocumentLanguage,
            ref ISheet aSheet,
            ref int aRowCounter,
            in List<LocString> someColumnTitles,
            in PTObservableCollection<PTViewModelBase> someData,
            int aChapterLevel)
        {
            List<PTChapterViewModel> chapters = new List<PTChapterViewModel>();
            // Chapters are held back, so on every level all demands come before any chapter,
            // whatever their order in the collection.
            foreach (PTViewModelBase value in someData)
            {
                if (value is PTChapterViewModel chapter)
                {
                    chapters.Add(chapter);
                }
                else if (value is PTDemandViewModel demand)
                {
                    InsertDemand(in aProject, in aDocumentLanguage, ref aSheet, aRowCounter, in someColumnTitles, demand);
                    // InsertDemand does not move the counter itself, so it is advanced here for
                    // each written demand.
                    ++aRowCounter;
                }
                else
                {
                    // Any item that is neither a chapter nor a demand stops the export, leaving
                    // the rows already written in the sheet.
                    throw AssertHelpers.CreateException<InvalidOperationException>(this, LocStrings.Exception_ObjectOfWrongType);
                }
            }

            foreach (PTChapterViewModel chapter in chapters)
            {
                InsertChapter(in aProject, in aDocumentLanguage, ref aSheet, ref aRowCounter, in someColumnTitles, chapter, aChapterLevel);
            }
        }

        /// <summary>
        /// Writes one chapter row and then its items one level deeper, advancing the shared row
        /// number through the whole subtree.
        /// </summary>
        private void InsertChapter(in PTProcurementProjectViewModel aProject, in System.Globalization.CultureInfo aDocumentLanguage, ref ISheet aSheet, ref int aRowNumber, in List<LocString> someColumnTitles, PTChapterViewModel aChapter, int aChapterLevel)
        {
            ICellStyle cellStyle = _excelStyles.ExcelTableTemplateDataRowCellStyle;
            IRow row = aSheet.CreateRow(aRowNumber);

            // Columns start at index 1 and follow the order of someColumnTitles, the same mapping
            // InsertHeaders uses for the header cells.
            int cellCounter = 1;
            foreach (LocString columnTitle in someColumnTitles)
            {
                if (columnTitle == LocStrings.TextDocumentIO_Label_Type)
                {
                    // The chapter level chooses the localized row type text, so a top-level
                    // chapter uses level 1 and its subchapters level 2.
                    row.CreateCell(cellCounter, _constants.GetRowTypeLocStringByValue(aChapterLevel).Resolve(Root, aDocumentLanguage), cellStyle);
                }
                else if (columnTitle == LocStrings.TextDocumentIO_Label_ChapterNameDemandStatement)
                {
                    row.CreateCell(cellCounter, aChapter.Title, cellStyle);
                }
                else if (columnTitle == LocStrings.CommonTableHeader_RecordId)
                {
                    row.CreateCell(cellCounter, aChapter.PTUniqueID, cellStyle);
                }
                else
                {
                    // Columns without chapter data still get an empty styled cell, unlike demand
                    // rows, which skip them.
                    row.CreateCell(cellCounter, cellStyle);
                }

                ++cellCounter;
            }

            // The row number is advanced before recursing, so the chapter's children start on the
            // row right after the chapter.
            ++aRowNumber;
            // The level is raised only for this call's children, since the caller passes its own
            // copy of aChapterLevel.
            InsertData(in aProject, in aDocumentLanguage, ref aSheet, ref aRowNumber, in someColumnTitles, aChapter.Items, ++aChapterLevel);
        }

        /// <summary>
        /// Writes one demand row at the given row index; the caller is responsible for advancing
        /// the row counter.
        /// </summary>
        private void InsertDemand(in PTProcurementProjectViewModel aProject, in System.Globalization.CultureInfo aDocumentLanguage, ref ISheet aSheet, in int aRowNumber, in List<LocString> someColumnTitles, PTDemandViewModel aDemand)
        {
            ICellStyle cellStyle = _excelStyles.ExcelTableTemplateDataRowCellStyle;
            IRow row = aSheet.CreateRow(aRowNumber);

            int cellCounter = 1;
            foreach (LocString columnTitle in someColumnTitles)
            {
                if (columnTitle == LocStrings.TextDocumentIO_Label_Type)
                {
                    row.CreateCell(cellCounter, LocStrings.TextDocumentIO_TableOption_Type_Demand.Resolve(Root, aDocumentLanguage), cellStyle);
                }
                else if (columnTitle == LocStrings.TextDocumentIO_Label_ChapterNameDemandStatement)
                {
                    row.CreateCell(cellCounter, aDemand.Title, cellStyle);
                }
                else if (columnTitle == LocStrings.DemandDialogBox_Label_DescriptionOption)
                {
                    row.CreateCell(cellCounter, aDemand.DetailedDescription, cellStyle);
                }
                else if (columnTitle == LocStrings.DemandDialogBox_Label_Attachments)
                {
                    row.CreateCell(cellCounter, aDemand.AttachmentsToTenders, cellStyle);
                }
                else if (columnTitle == LocStrings.DemandDialogBox_Label_CommentRequired)
                {
                    // The boolean is turned into the localized yes or no text that the Yes/No
                    // dropdown and YesNoMapper expect on import.
                    LocString yesNoLocString = _constants.GetYesNoLocStringByValue(aDemand.CommentIsMandatory);
                    row.CreateCell(cellCounter, yesNoLocString.Resolve(Root, aDocumentLanguage), cellStyle);
                }
                else if (columnTitle == LocStrings.DemandDialogBox_Label_CommentFromSupplier)
                {
                    row.CreateCell(cellCounter, aDemand.CommentDescription, cellStyle);
                }
                else if (columnTitle == LocStrings.DemandDialogBox_Label_AttachmentRequired)
                {
                    LocString yesNoLocString = _constants.GetYesNoLocStringByValue(aDemand.AttachmentIsMandatory);
                    row.CreateCell(cellCounter, yesNoLocString.Resolve(Root, aDocumentLanguage), cellStyle);
                }
                else if (columnTitle == LocStrings.DemandDialogBox_Label_AttachmentFromSupplier)
                {
                    row.CreateCell(cellCounter, aDemand.AttachmentDescription, cellStyle);
                }
                else if (columnTitle == LocStrings.DemandDialogBox_Label_DemandParagraph)
                {
                    row.CreateCell(cellCounter, aDemand.Paragraph, cellStyle);
                }
                else if (columnTitle == LocStrings.DemandTable_Header_Importance)
                {
                    // Importance is looked up from the demand's compliance type in the context of
                    // the project.
                    LocString importance = _constants.GetImportanceLocStringByDemandComplianceType(in aProject, aDemand.ComplianceType);
                    row.CreateCell(cellCounter, importance.Resolve(Root, aDocumentLanguage), cellStyle);
                }
                else if (columnTitle == LocStrings.DemandTable_Header_Responsible)
                {
                    // A demand with no responsible person gets a null name here.
                    row.CreateCell(cellCounter, aDemand.PersonResponsible?.FullName, cellStyle);
                }
                else if (columnTitle == LocStrings.CommonTableHeader_RecordId)
                {
                    row.CreateCell(cellCounter, aDemand.PTUniqueID, cellStyle);
                }

                // The counter grows for every title, even ones that matched no branch and got no
                // cell, so column positions stay aligned with the headers.
                ++cellCounter;
            }
        }

        /// <summary>
        /// These three helpers only choose which prompt and list texts from _constants go to
        /// CreateDropdown.
        /// </summary>
        private void CreateImportanceDropdown(ref ISheet aSheet, in int aCellIndex)
        {
            string[] prompt = _constants.ImportanceDropdownPrompt;
            string[] constraint = _constants.ImportanceDropdownConstraint;

            CreateDropdown(ref aSheet, in aCellIndex, prompt, constraint);
        }

        private void CreateChapterLevelDropdown(ref ISheet aSheet, in int aCellIndex)
        {
            string[] prompt = _constants.RowTypeDropdownPrompt;
            string[] constraint = _constants.RowTypeDropdownConstraint;

            CreateDropdown(ref aSheet, in aCellIndex, prompt, constraint);
        }

        private void CreateYesNoDropdown(ref ISheet aSheet, in int aCellIndex)
        {
            string[] prompt = _constants.YesNoDropdownPrompt;
            string[] constraint = _constants.YesNoConstraint;

            CreateDropdown(ref aSheet, in aCellIndex, prompt, constraint);
        }

        /// <summary>
        /// Adds a list validation to one column, from the first data row to the sheet's last row,
        /// so rows the user adds later are covered too.
        /// </summary>
        private void CreateDropdown(ref ISheet aSheet, in int aCellIndex, string[] someDropdpwnPrompts, string[] someDropdownConstraints)
        {
            const int firstRow = 3;
            // 1048575 is the last zero-based row index of an .xlsx sheet.
            const int lastRow = 1048575;
            var dropdownRange = new NPOI.SS.Util.CellRangeAddressList(firstRow, lastRow, aCellIndex, aCellIndex);
            IDataValidationConstraint dropdownConstraint = _validationHelper.CreateExplicitListConstraint(someDropdownConstraints);
            IDataValidation dropdownValidation = _validationHelper.CreateValidation(dropdownConstraint, dropdownRange);
            // The prompt array must hold at least two entries, with index 0 used as the title and
            // index 1 as the text.
            dropdownValidation.CreatePromptBox(someDropdpwnPrompts[0], someDropdpwnPrompts[1]);
            dropdownValidation.ShowPromptBox = false;
            dropdownValidation.SuppressDropDownArrow = true;
            aSheet.AddValidationData(dropdownValidation);
        }

        /// <summary>
        /// Writes the title and the header row, records each header for import, adds dropdowns to
        /// the matching columns and hides the mandatory columns.
        /// </summary>
        private void InsertHeaders(ref PTTextDocumentsIOConfigModel someConfigs, ref ISheet aSheet, in string aTitle, in List<LocString> someColumnTitles)
        {
            const int rowNumberForTitle = 1;
            const int cellNumberForTitle = 1;
            // GetRow and GetCell do not create anything, so rows 1 and 2 and this title cell must
            // already exist on the sheet.
            aSheet.GetRow(rowNumberForTitle).GetCell(cellNumberForTitle).SetCellValue(aTitle);

            const int rowNumberForHeaders = 2;
            IRow headerRow = aSheet.GetRow(rowNumberForHeaders);

            List<LocString> mandatoryTableColumnTitles = _constants.GetAllMandatoryTableColumnTitles();
            ICellStyle headerCellStyle = _excelStyles.UnlockedHeaderCellStyle;
            // Starts at 1 to match the data columns written by InsertChapter and InsertDemand for
            // the same title list.
            int headerCounter = 1;
            foreach (LocString columnTitle in someColumnTitles)
            {
                string columnValue = columnTitle.Resolve(Root, someConfigs.DocumentLanguage);
                CreateHeaderCell(ref aSheet, in headerRow, in headerCounter, headerCellStyle, columnValue, _constants.GetColumnWidthByTitleLocString(columnTitle));

                // The localized header text is stored under its key, so import can find a column
                // by the text shown in the chosen language.
                int key = _constants.GetTableHeadersKeyByValue(in columnTitle);
                someConfigs.TableHeaders.Add(key, columnValue);

                if (columnTitle == LocStrings.DemandTable_Header_Importance)
                {
                    CreateImportanceDropdown(ref aSheet, in headerCounter);
                }
                else if (columnTitle == LocStrings.TextDocumentIO_Label_Type)
                {
                    CreateChapterLevelDropdown(ref aSheet, in headerCounter);
                }
                else if (columnTitle == LocStrings.DemandDialogBox_Label_CommentRequired || columnTitle == LocStrings.DemandDialogBox_Label_AttachmentRequired)
                {
                    CreateYesNoDropdown(ref aSheet, in headerCounter);
                }

                // Mandatory columns stay in the sheet for import but are hidden from the user.
                if (mandatoryTableColumnTitles.Contains(columnTitle))
                {
                    aSheet.SetColumnHidden(headerCounter, true);
                }

                ++headerCounter;
            }
        }
    }
}
