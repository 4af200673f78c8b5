/*
 * Builds one worksheet in an NPOI workbook that lists a functional demand document's demands, one
 * per row, either for bidders to answer or, when a supplier is given, for reviewing that
 * supplier's revisions. The public method runs a fixed sequence: sheet setup, two header rows at
 * rows 1 and 2, demand rows from row 3, extra revision header columns in revision mode, a footer
 * row, header restyling and a closing border column. The steps share state through fields: the two
 * header rows, the revision flag and the highest revision count seen while writing rows. Later
 * steps size themselves from the second header row's LastCellNum, so every step that extends that
 * row must run before the steps that read it.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;

using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Proxies;

using System;

namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.FunctionalDemands
{
    public class FunctionalDemandTendersExporter : NpoiExcelIO
    {
        private ExcelStyles _excelStyles;
        private FunctionalDemandTendersConstants _constants;
        /// <summary>
        /// Highest number of revisions found on any demand row for the current supplier.
        /// InsertAllResponses raises it and InsertRevisionHeaders reads it, so the revision headers
        /// can only be written after every demand row.
        /// </summary>
        private int _maxNumberOfResponses;
        /// <summary>
        /// Kept so later steps can append to and restyle the header rows after the data rows exist.
        /// </summary>
        private IRow _firstHeaderRow;
        /// <summary>
        /// Its LastCellNum serves as the table width for the footer row, the extra editable columns
        /// and the end border.
        /// </summary>
        private IRow _secondHeaderRow;
        /// <summary>
        /// True only when a supplier is passed. It switches header titles, hides the requirement
        /// and attachment-instruction columns and adds the supplier's response history to each row.
        /// </summary>
        private bool _isRevision;

        public FunctionalDemandTendersExporter(IRoot aRoot)
            : base(aRoot)
        {
            _constants = new FunctionalDemandTendersConstants();
        }

        public void CreateAndInsertSheetFromFunctionalDemandDocument(ref IWorkbook aWorkbook, in PTProcurementProjectViewModel aProject, in PTFunctionalDemandDocumentViewModel aFunctionalDemandDocument, in PTRespondingCompanyViewModel? aSupplier, bool aProtectedSheet = true)
        {
            // The helper and styles are rebuilt for the workbook passed in, and the two fields
            // below are reset, so the same instance can add further sheets.
            NpoiExcelHelper = new NpoiExcelHelper(ref aWorkbook, Root);
            _excelStyles = new ExcelStyles(ref aWorkbook);
            // Revision mode depends only on whether a supplier is given. Later code dereferences
            // aSupplier only in this mode.
            _isRevision = aSupplier != null;
            // Reset so that a count from an earlier export cannot widen this sheet's revision
            // headers.
            _maxNumberOfResponses = 0;

            ISheet sheet = CreateAndInitializeSheet(ref aWorkbook, in aFunctionalDemandDocument, aProtectedSheet);

            CreateAndInsertHeaderRows(ref sheet, in aFunctionalDemandDocument);

            // Row 0 stays empty and rows 1 and 2 hold the headers, so the demands start at row 3.
            int rowCounter = 3;

            InsertFunctionalDemands(ref sheet, ref rowCounter, in aFunctionalDemandDocument, in aSupplier);

            // This step needs _maxNumberOfResponses, which is only complete after all rows are
            // written. It also extends the second header row, which the following steps measure.
            if (_isRevision)
            {
                InsertRevisionHeaders(ref sheet);
            }

            CreateAndInsertPoweredByDrabeTiaRow(ref aWorkbook, ref sheet);

            UnlockUserCommentCells(ref sheet);

            // Runs last because it adds a cell just past the second header row. Run any earlier,
            // that cell would widen the range used by the footer and unlock steps.
            AddBorderToEndOfHeaderRows();
        }

        private ISheet CreateAndInitializeSheet(ref IWorkbook aWorkbook, in PTFunctionalDemandDocumentViewModel aFunctionalDemandDocument, bool aProtectedSheet)
        {
            string sheetName = GetNextSheetName(aWorkbook, aFunctionalDemandDocument.Title);

            ISheet sheet = aWorkbook.CreateSheetSafe(sheetName);

            if (aProtectedSheet)
            {
                // The password comes from the application settings. With aProtectedSheet false the
                // sheet stays unprotected.
                sheet.ProtectSheet(Root.ApplicationViewModel.AppSettings.ExcelSheetPassword);
            }

            sheet.DisplayGridlines = false;

            // Set pane information.
            sheet.CreateFreezePane(FunctionalDemandTendersConstants.FreezeFunctionalDemandPaneRange[0], FunctionalDemandTendersConstants.FreezeFunctionalDemandPaneRange[1],
                FunctionalDemandTendersConstants.FreezeFunctionalDemandPaneRange[2], FunctionalDemandTendersConstants.FreezeFunctionalDemandPaneRange[3]);

            return sheet;
        }

        private void InsertFunctionalDemands(ref ISheet aSheet, ref int aRowCounter, in PTFunctionalDemandDocumentViewModel aFunctionalDemandDocument, in PTRespondingCompanyViewModel? aSupplier)
        {
            // Each row number comes from the counter, so skipped items would leave no gaps, but
            // there are none: any other item type throws instead.
            foreach (PTViewModelBase item in aFunctionalDemandDocument.Items)
            {
                if (item is PTFunctionalDemandViewModel demand)
                {
                    InsertFunctionalDemand(ref aSheet, aRowCounter, demand, aSupplier);
                    // The counter advances once per written demand. Because it is passed by ref,
                    // it ends one past the last demand row.
                    aRowCounter++;
                }
                else
                {
                    // A non-demand item aborts the export. Demand rows written before it stay in
                    // the sheet.
                    throw Root.ExceptionFactory.CreateException<InvalidOperationException>(Localization.LocStrings.Exception_ObjectOfWrongType);
                }
            }
        }

        private void InsertFunctionalDemand(ref ISheet aSheet, in int aRowNumber, PTFunctionalDemandViewModel aDemand, in PTRespondingCompanyViewModel? aSupplier)
        {
            // Parity picks between the plain and alternating styles so the rows stripe. Data
            // starts at row 3, so the first demand gets the alternating set, row 4 the plain set,
            // and so on. The required style does not alternate.
            bool isEvenRow = aRowNumber % 2 == 0;

            ICellStyle lockedDemandCellStyle = isEvenRow ? _excelStyles.LockedDemandCellStyle : _excelStyles.LockedAlternatingDemandCellStyle;
            ICellStyle unlockedDemandCellStyle = isEvenRow ? _excelStyles.UnlockedDemandCellStyle : _excelStyles.UnlockedAlternatingDemandCellStyle;
            ICellStyle lockedBoldDemandCellStyle = isEvenRow ? _excelStyles.BoldLockedDemandCellStyle : _excelStyles.BoldLockedAlternatingDemandCellStyle;
            ICellStyle requiredDemandCellStyle = _excelStyles.RequiredDemandCellStyle;
            ICellStyle demandStatementCellStyle = isEvenRow ? _excelStyles.DemandStatementCellStyle : _excelStyles.AlternatingDemandStatementCellStyle;

            // In revision mode this takes the latest revision of the supplier's response. If the
            // supplier has no response list for this demand, ?. yields null and the row falls back
            // to the demand's own texts, as in bid mode.
            PTRFQResponseViewModel? response = _isRevision ? aDemand.RFQResponses.GetSingleCompanyResponseList(aSupplier.PTUniqueID)?.LatestRevision : null;

            IRow row = aSheet.CreateRow(aRowNumber);

            // Title
            row.CreateCell(0, aDemand.Title, demandStatementCellStyle);

            // Importance
            string importanceStr = aDemand.Weight > .5 ?
                Root.LanguageManager.Resolve(Localization.LocStrings.DemandTable_TableOption_VeryImportant) :
                Root.LanguageManager.Resolve(Localization.LocStrings.DemandTable_TableOption_LessImportant);

            // A weight above 0.5 shows as very important. A weight of exactly 0.5 or lower, such
            // as 0.5 or 0.3, shows as less important.
            row.CreateCell(1, importanceStr, lockedBoldDemandCellStyle);

            // Description, Attachments
            row.CreateCell(2, aDemand.DetailedDescription, lockedDemandCellStyle);
            row.CreateCell(3, aDemand.AttachmentNames, lockedDemandCellStyle);

            // Evaluation method, requirement levels
            row.CreateCell(4, aDemand.EvalMethod, lockedBoldDemandCellStyle);
            // The levels are written in reverse order: index 5 goes to column 5 and index 0 to
            // column 10. RequirementLevels must therefore hold at least six entries.
            row.CreateCell(5, aDemand.RequirementLevels[5].RequirementDescription, lockedDemandCellStyle);
            row.CreateCell(6, aDemand.RequirementLevels[4].RequirementDescription, lockedDemandCellStyle);
            row.CreateCell(7, aDemand.RequirementLevels[3].RequirementDescription, lockedDemandCellStyle);
            row.CreateCell(8, aDemand.RequirementLevels[2].RequirementDescription, lockedDemandCellStyle);
            row.CreateCell(9, aDemand.RequirementLevels[1].RequirementDescription, lockedDemandCellStyle);
            row.CreateCell(10, aDemand.RequirementLevels[0].RequirementDescription, lockedDemandCellStyle);

            // The columns are hidden from inside the row loop. Setting the flag on every row has
            // the same effect as setting it once. With no demands, nothing is hidden.
            if (_isRevision)
            {
                aSheet.SetColumnHidden((int)FunctionalDemandExportColumns.RequirementsFor5PointsColumn, true);
                aSheet.SetColumnHidden((int)FunctionalDemandExportColumns.RequirementsFor4PointsColumn, true);
                aSheet.SetColumnHidden((int)FunctionalDemandExportColumns.RequirementsFor3PointsColumn, true);
                aSheet.SetColumnHidden((int)FunctionalDemandExportColumns.RequirementsFor2PointsColumn, true);
                aSheet.SetColumnHidden((int)FunctionalDemandExportColumns.RequirementsFor1PointsColumn, true);
                aSheet.SetColumnHidden((int)FunctionalDemandExportColumns.RequirementsFor0PointsColumn, true);
            }

            // Comment response
            string? commentDescription = aDemand.CommentDescription;

            if (response != null)
            {
                // With a response, column 11 shows the helper's evaluation of that response
                // instead of the demand's comment description.
                commentDescription = PTFunctionalDemandHelper.GetFunctionalDemandEvaluation(in response, in aDemand);
            }

            row.CreateCell(11, commentDescription, lockedDemandCellStyle);

            // Editable comment
            ICellStyle commentCellStyle;

            // The answer cell gets the required style when the latest response has a public reply.
            // Without a response, it gets the required style when the demand has a comment
            // description. Otherwise it gets the editable style.
            if (response != null)
            {
                commentCellStyle = string.IsNullOrEmpty(response.PublicResponseToDemand) ? unlockedDemandCellStyle : requiredDemandCellStyle;
            }
            else
            {
                commentCellStyle = string.IsNullOrEmpty(aDemand.CommentDescription) ? unlockedDemandCellStyle : requiredDemandCellStyle;
            }

            ICell commentCell = row.CreateCell(12, string.Empty, commentCellStyle);

            // Check if cell is required.
            if (commentCellStyle == requiredDemandCellStyle)
            {
                // The style check above compares references, which works because both styles come
                // from the same ExcelStyles instance. The note is anchored from column 12 to
                // column 16 and from this row to four rows below it.
                IComment comment = NpoiExcelHelper.CreateComment(ref aSheet, Root.LanguageManager.Resolve(Localization.LocStrings.Author_DrabeTiaTeam), Root.LanguageManager.Resolve(Localization.LocStrings.DemandTable_TableOption_CommentIsMandatory),
                    string.Empty, 12, aRowNumber, 16, aRowNumber + 4);

                commentCell.CellComment = comment;
            }

            // Attachment description
            row.CreateCell(13, aDemand.AttachmentDescription, lockedDemandCellStyle);

            if (_isRevision)
            {
                // In revision mode the bidder's attachment instructions are hidden, just like the
                // requirement columns.
                aSheet.SetColumnHidden((int)FunctionalDemandExportColumns.BidAttachmentInstructionColumn, true);
            }

            ICellStyle attachmentCellStyle;

            // Same rule as the answer cell, except that without a response it falls back to the
            // demand's AttachmentDescription.
            if (response != null)
            {
                attachmentCellStyle = string.IsNullOrEmpty(response.PublicResponseToDemand) ? unlockedDemandCellStyle : requiredDemandCellStyle;
            }
            else
            {
                attachmentCellStyle = string.IsNullOrEmpty(aDemand.AttachmentDescription) ? unlockedDemandCellStyle : requiredDemandCellStyle;
            }

            // Editable attachment
            row.CreateCell(14, string.Empty, attachmentCellStyle);

            // Only rows with a response get the supplier's revision history, placed to the right
            // of column 14.
            if (response != null)
            {
                // aSupplier is non-null here because a response is only set in revision mode.
                int supplierId = aSupplier.PTUniqueID;
                InsertAllResponses(ref row, aDemand, supplierId);
            }
        }

        /// <summary>
        /// Appends one group of columns for each stored revision of the supplier's response,
        /// starting after column 14, then records the revision count in _maxNumberOfResponses.
        /// </summary>
        private void InsertAllResponses(ref IRow aDemandRow, in PTFunctionalDemandViewModel aDemand, in int aSupplierId)
        {
            ICellStyle lockedDemandCellStyle = aDemandRow.RowNum % 2 == 0 ? _excelStyles.LockedDemandCellStyle : _excelStyles.LockedAlternatingDemandCellStyle;

            // There is no null check here. The caller only gets here after the latest-revision
            // lookup on this same list returned a response.
            PTRFQSingleCompanyResponseListViewModel<PTRFQResponseViewModel, PTRFQResponseRevisionProxy> responseList = aDemand.RFQResponses.GetSingleCompanyResponseList(aSupplierId);

            // With no revisions, both the row and the maximum count stay unchanged.
            if (responseList.ResponseRevisions.Count == 0)
            {
                return;
            }

            int numberOfResponses = 0;
            // LastCellNum is one past the last cell, so after columns 0 to 14 the writing starts
            // at column 15.
            int firstEmptyColumn = aDemandRow.LastCellNum;
            bool isFirstResponse = true;

            // Restore old revisions
            foreach (PTRFQResponseRevisionProxy revision in responseList.ResponseRevisions)
            {
                bool isOriginalResponse = revision.RevisionNumber == 0;

                // Only the first revision in the list is special. If it is the original (revision
                // 0), it gets the demand's comment description. If it is not the original, that
                // column is skipped for it.
                if (isFirstResponse)
                {
                    isFirstResponse = false;

                    if (isOriginalResponse)
                    {
                        aDemandRow.CreateCell(firstEmptyColumn, aDemand.CommentDescription, lockedDemandCellStyle);
                        firstEmptyColumn++;
                    }
                }
                else
                {
                    string commentDescription = aDemand.CommentDescription;

                    // Later revisions show the evaluation of their own response. A later revision
                    // numbered 0 falls back to the demand's comment description.
                    if (!isOriginalResponse)
                    {
                        PTRFQResponseViewModel response = revision.Response;
                        commentDescription = PTFunctionalDemandHelper.GetFunctionalDemandEvaluation(in response, in aDemand);
                    }

                    aDemandRow.CreateCell(firstEmptyColumn, commentDescription, lockedDemandCellStyle);
                    firstEmptyColumn++;
                }

                aDemandRow.CreateCell(firstEmptyColumn, revision.Comment, lockedDemandCellStyle);
                firstEmptyColumn++;

                // Only original revisions get an attachment-description column. It is always
                // filled from the demand, so that group is one column wider.
                if (isOriginalResponse)
                {
                    string attachmentDescription = isOriginalResponse ? aDemand.AttachmentDescription : revision.ResponseToAttachment;
                    aDemandRow.CreateCell(firstEmptyColumn, attachmentDescription, lockedDemandCellStyle);
                    firstEmptyColumn++;
                }

                aDemandRow.CreateCell(firstEmptyColumn, revision.FileAttachments, lockedDemandCellStyle);
                firstEmptyColumn++;

                // Example with revisions 0 and 1. Revision 0 fills column 15 with the description,
                // 16 with the comment, 17 with the attachment description and 18 with the files.
                // Revision 1 fills column 19 with the evaluation, 20 with the comment and 21 with
                // the files. The count is 2.
                numberOfResponses++;
            }

            // Keeps the largest count across all rows, so the headers are wide enough for the row
            // with the most revisions.
            if (numberOfResponses > _maxNumberOfResponses)
            {
                _maxNumberOfResponses = numberOfResponses;
            }
        }

        private ICell CreateHeaderCell(ref ISheet aSheet, in IRow aRow, in FunctionalDemandExportColumns aColumn, in ICellStyle aCellStyle, in int aTargetColumnWidth)
        {
            // Maps the enum value to a column index. The title is then looked up for that index
            // and the current revision flag before the call goes to the index-based overload.
            int columnIndex = (int)aColumn;

            return CreateHeaderCell(ref aSheet, aRow, columnIndex, aCellStyle, _constants.GetTitleAsLocStringFromColumnIndexInFunctionalDemandDocument(columnIndex, _isRevision), aTargetColumnWidth);
        }

        private void CreateAndInsertHeaderRows(ref ISheet aSheet, in PTFunctionalDemandDocumentViewModel aFunctionalDemandDocument)
        {
            // TopHeaderRow
            _firstHeaderRow = aSheet.CreateRow(1);
            _firstHeaderRow.HeightInPoints = 30.0f;

            // Top And Last Header Row Cell
            _firstHeaderRow.CreateCell(0, aFunctionalDemandDocument.Title, _excelStyles.TopHeaderCellStyle);

            // In revision mode, column 11 gets the evaluation title and column 12 the revision
            // header. Otherwise column 11 gets the bid title.
            Models.LocString headerTitle = _isRevision ? Localization.LocStrings.TenderEvaluation_Header_Evaluation : Localization.LocStrings.CommonHeader_Bid;
            ICellStyle topHeaderCellStyle = _isRevision ? _excelStyles.TopHeaderWithLeftRightBorderCellStyle : _excelStyles.TopHeaderWithLeftBorderCellStyle;

            // Column 11 uses the left-border style in both modes. topHeaderCellStyle applies only
            // to column 12.
            _firstHeaderRow.CreateCell(11, Root.LanguageManager.Resolve(headerTitle), _excelStyles.TopHeaderWithLeftBorderCellStyle);

            if (_isRevision)
            {
                _firstHeaderRow.CreateCell(12, Root.LanguageManager.Resolve(Localization.LocStrings.RevisionExport_Header_BiddersRevisionResponse), topHeaderCellStyle);
            }

            // SecondHeaderRow
            _secondHeaderRow = aSheet.CreateRow(2);

            // The widths are multiples of 256: 12800 is 256 * 50 and 7680 is 256 * 30.
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.DemandStatementColumn, _excelStyles.LockedHeaderCellStyle, 12800);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.ImportanceColumn, _excelStyles.LockedHeaderCellStyle, 3328);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.DescriptionColumn, _excelStyles.LockedHeaderCellStyle, 5120);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.AttachmentsColumn, _excelStyles.LockedHeaderCellStyle, 5120);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.EvaluationMethodColumn, _excelStyles.LockedHeaderCellStyle, 7680);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.RequirementsFor5PointsColumn, _excelStyles.LockedHeaderCellStyle, 7680);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.RequirementsFor4PointsColumn, _excelStyles.LockedHeaderCellStyle, 7680);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.RequirementsFor3PointsColumn, _excelStyles.LockedHeaderCellStyle, 7680);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.RequirementsFor2PointsColumn, _excelStyles.LockedHeaderCellStyle, 7680);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.RequirementsFor1PointsColumn, _excelStyles.LockedHeaderCellStyle, 7680);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.RequirementsFor0PointsColumn, _excelStyles.LockedHeaderCellStyle, 7680);

            // In revision mode the instruction header also gets a right border.
            ICellStyle boldedLockedHeaderCellStyle = _isRevision ? _excelStyles.LockedHeaderWithLeftRightBorderCellStyle : _excelStyles.LockedHeaderWithLeftBorderCellStyle;

            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.BidCommentInstructionColumn, boldedLockedHeaderCellStyle, 5888);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.BidCommentColumn, _excelStyles.UnlockedItalicHeaderCellStyle, 6400);
            CreateHeaderCell(ref aSheet, _secondHeaderRow, FunctionalDemandExportColumns.BidAttachmentInstructionColumn, _excelStyles.LockedHeaderCellStyle, 6400);

            const int columnIndex = 14;

            // Column 14 is addressed by index rather than enum. Its right-border style closes the
            // base table, and the top-row cell above it gets the matching right border next.
            ICell lastCell = CreateHeaderCell(ref aSheet, _secondHeaderRow, columnIndex, _excelStyles.UnlockedItalicHeaderWithRightBorderCellStyle, _constants.GetTitleAsLocStringFromColumnIndexInFunctionalDemandDocument(columnIndex, _isRevision), 7680);

            // Add right border to last cell in first header row TopHeaderWithRightBorderCellStyle
            _firstHeaderRow.CreateCell(columnIndex, _excelStyles.TopHeaderWithRightBorderCellStyle);

            // Add comment to last cell in header
            IComment comment = NpoiExcelHelper.CreateComment(ref aSheet, Root.LanguageManager.Resolve(Localization.LocStrings.Author_DrabeTiaTeam), Root.LanguageManager.Resolve(Localization.LocStrings.DemandTable_Header_WriteAttachmentInstructionsNote),
                Root.LanguageManager.Resolve(Localization.LocStrings.DemandTable_Header_WriteAttachmentInstructionsNoteExample), 14, 2, 18, 6);

            // The note is anchored from column 14 to column 18 and from row 2 to row 6.
            lastCell.CellComment = comment;
        }

        /// <summary>
        /// Adds header groups for the revision columns, starting at the second header row's first
        /// empty column, which is 15 after the base headers. i runs from the maximum minus 1 down
        /// to 0. isOriginalResponse stays true for i above 0 and becomes false only at i == 0. For
        /// example, with a maximum of 2: i = 1 writes Comment at 15 and attachment name at 16. i =
        /// 0 writes an instruction at 17, Comment at 18, an attachment instruction at 19 and
        /// attachment name at 20, with a right border on top-row column 20. A maximum of 0 writes
        /// nothing.
        /// </summary>
        private void InsertRevisionHeaders(ref ISheet aSheet)
        {
            bool isOriginalResponse = true;
            bool isFirstResponse = true;

            int lastColumn = _secondHeaderRow.LastCellNum;
            Models.LocString headerTitle;

            for (int i = _maxNumberOfResponses - 1; i >= 0; i--)
            {
                if (i == 0)
                {
                    isOriginalResponse = false;
                }

                // Each group starts with a version label for i in the top row, with a left border.
                _firstHeaderRow.CreateCell(lastColumn, Root.LanguageManager.Resolve(TenderHelpers.GetVersionLabel(in i), i), _excelStyles.TopHeaderWithLeftBorderCellStyle);

                if (isFirstResponse)
                {
                    // The first group gets an instruction column only if it is also the i == 0
                    // group, which happens when the maximum is 1. Every later group gets one,
                    // titled using the current flag.
                    if (!isOriginalResponse)
                    {
                        headerTitle = _constants.GetTitleAsLocStringFromColumnIndexInFunctionalDemandDocument((int)FunctionalDemandExportColumns.BidCommentInstructionColumn, isOriginalResponse);
                        CreateHeaderCell(ref aSheet, _secondHeaderRow, lastColumn, _excelStyles.LockedHeaderCellStyle, headerTitle, 5888);
                        lastColumn++;
                    }
                }
                else
                {
                    headerTitle = _constants.GetTitleAsLocStringFromColumnIndexInFunctionalDemandDocument((int)FunctionalDemandExportColumns.BidCommentInstructionColumn, isOriginalResponse);
                    CreateHeaderCell(ref aSheet, _secondHeaderRow, lastColumn, _excelStyles.LockedHeaderCellStyle, headerTitle, 5888);
                    lastColumn++;
                }

                // Only the first group's Comment header gets a left border, and only when that
                // group has i above 0.
                ICellStyle cellStyle = (isFirstResponse && isOriginalResponse) ? _excelStyles.LockedHeaderWithLeftBorderCellStyle : _excelStyles.LockedHeaderCellStyle;

                CreateHeaderCell(ref aSheet, _secondHeaderRow, lastColumn, cellStyle, Localization.LocStrings.TenderCommon_Label_Comment, 6400);

                lastColumn++;

                // The attachment-instruction column appears only in the i == 0 group.
                if (!isOriginalResponse)
                {
                    headerTitle = _constants.GetTitleAsLocStringFromColumnIndexInFunctionalDemandDocument((int)FunctionalDemandExportColumns.BidAttachmentInstructionColumn, isOriginalResponse);
                    CreateHeaderCell(ref aSheet, _secondHeaderRow, lastColumn, _excelStyles.LockedHeaderCellStyle, headerTitle, 6400);
                    lastColumn++;
                }

                CreateHeaderCell(ref aSheet, _secondHeaderRow, lastColumn, _excelStyles.LockedHeaderWithRightBorderCellStyle, Localization.LocStrings.TenderCommon_Label_AttachmentName, 7680);

                if (!isOriginalResponse)
                {
                    // The top-row right border is placed only at the end of the i == 0 group,
                    // which is the last group written.
                    _firstHeaderRow.CreateCell(lastColumn, _excelStyles.TopHeaderWithRightBorderCellStyle);
                }

                lastColumn++;
                isFirstResponse = false;
            }
        }

        private void CreateAndInsertPoweredByDrabeTiaRow(ref IWorkbook aWorkbook, ref ISheet aSheet)
        {
            int startColumn = 0;
            // The footer spans column 0 through the last header column, including any revision
            // headers added before this call.
            int endColumn = _secondHeaderRow.LastCellNum - 1;

            CreatePoweredByDrabeTiaRow(ref aWorkbook, ref aSheet, endColumn, startColumn);
        }

        /// <summary>
        /// Restyles the top header row, then prepares the columns just past the table for user
        /// input.
        /// </summary>
        private void UnlockUserCommentCells(ref ISheet aSheet)
        {
            const short startCol = 1;
            short endCol = _secondHeaderRow.LastCellNum;

            // Column 0, which holds the document title, keeps its style. Each top-row cell from
            // column 1 up to the last header column is recreated with the editable style.
            for (int col = startCol; col <= endCol - 1; col++)
            {
                // The old text is read first so the recreated cell keeps it. Where no cell exists,
                // ?. passes null.
                ICell topHeaderCell = _firstHeaderRow.GetCell(col);
                _firstHeaderRow.CreateCell(col, topHeaderCell?.StringCellValue, _excelStyles.EditableTopHeaderCellStyle);
            }

            const int columnRange = 5;

            // The five columns directly after the table get the unlocked default style and a width
            // of 256 * 50, which is 50 characters in NPOI's 1/256-character units. With
            // LastCellNum at 15, these are columns 15 to 19.
            for (int col = endCol; col < (endCol + columnRange); col++)
            {
                aSheet.SetDefaultColumnStyle(col, _excelStyles.UnlockedCellStyle);
                aSheet.SetColumnWidth(col, 256 * 50);
            }
        }

        private void AddBorderToEndOfHeaderRows()
        {
            // LastCellNum is the first column past the header. That cell gets the end style in
            // both header rows.
            short finalColumn = _secondHeaderRow.LastCellNum;
            _firstHeaderRow.CreateCell(finalColumn, _excelStyles.EndOfHeaderRowCellStyle);
            _secondHeaderRow.CreateCell(finalColumn, _excelStyles.EndOfHeaderRowCellStyle);
        }
    }
}
