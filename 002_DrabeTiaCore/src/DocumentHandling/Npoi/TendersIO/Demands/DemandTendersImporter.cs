/*
 * Checks and imports a supplier's filled-in demand sheet from an NPOI workbook. Validate compares
 * the title cell and the header row with the resolved localized titles. It then walks the
 * document's chapters and demands recursively, reading one sheet row per item from row 3 on.
 * Read-only columns are compared with the model, and the editable compliance, comment and
 * attachment columns are checked. Findings go to the validation's Errors, Warnings and Information
 * lists, each tagged with a 1-based Excel line. Import walks the tree in the same row order and
 * turns columns 14, 16 and 18 of each demand row into an RFQ response. It reads cells through the
 * NpoiExcelHelper that Validate assigns and does not assign it itself.
 */
using NPOI.SS.UserModel;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using System;
using System.Collections.Generic;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;

namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Demands
{
    internal class DemandTendersImporter : NpoiExcelIO
    {
        /// <summary>
        /// Turns compliance cell text into a compliance index, in Validate's revision check and in
        /// Import.
        /// </summary>
        private readonly ComplianceHelper _complianceHelper;
        /// <summary>
        /// Supplies the localized header title key for each column index and the allowed dropdown
        /// values.
        /// </summary>
        private readonly DemandTendersConstants _constants;

        public DemandTendersImporter(IRoot aRoot) : base(aRoot)
        {
            _complianceHelper = new ComplianceHelper(aRoot);
            _constants = new DemandTendersConstants();
        }

        /// <summary>
        /// Throws ArgumentException when the document is null or is neither a demand nor a policy
        /// document. A non-null aCompanyInfo switches on revision mode, which changes the expected
        /// column titles and which model values columns 14, 15 and 17 are compared with. aProject
        /// is passed by ref down to the compliance helper.
        /// </summary>
        public ValidationObjectTendersImport Validate(
            ref PTProcurementProject aProject, PTDocumentModel aDemandDocument, ISheet aSheet, PTCompanyInfoModel aCompanyInfo)
        {
            var workbook = aSheet.Workbook;
            // Must be assigned before any ConvertCellToString call below.
            NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);
            var validation = new ValidationObjectTendersImport(aSheet.SheetName);
            var documentTypeIsCorrect = aDemandDocument != null &&
                (aDemandDocument.Type == EPTTypes.DemandDocument || aDemandDocument.Type == EPTTypes.PolicyDocument);
            if (aDemandDocument == null || !documentTypeIsCorrect)
                throw Root.ExceptionFactory.CreateException<ArgumentException>(
                    LocStrings.Exception_InvalidArgument);

            var revisionIsPresent = aCompanyInfo != null;
            var currentRow = 3;

            var modifiedProperties = new List<object>();

            // Zero-based rows 1 and 2 must exist. NPOI's GetRow returns null for a row that was
            // never created.
            var titleCell = aSheet.GetRow(1).GetCell(9);
            var actualTitle = NpoiExcelHelper.ConvertCellToString(titleCell);

            var expectedTitle = aDemandDocument.Title;

            if (!expectedTitle.IsTantamount(actualTitle))
            {
                modifiedProperties.Add(LocStrings.Header_DocumentTitle);
            }

            var titleRow = aSheet.GetRow(2);

            var companyNameCell = titleRow.GetCell(14);

            // Level columns 0 to 8 carry a title plus a space and the 1-based column number.
            // Column 0 expects "<title> 1" and column 8 expects "<title> 9".
            for (int i = 0; i <= 8; i++)
            {
                var locStringRow = _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(i, revisionIsPresent);
                var titleRowCell = titleRow.GetCell(i);

                var expectedColumnName = Root.LanguageManager.Resolve(locStringRow) + " " + (i + 1);

                var actualString = NpoiExcelHelper.ConvertCellToString(titleRowCell);
                var expectedString = expectedColumnName;
                if (!actualString.IsTantamount(expectedString))
                {
                    modifiedProperties.Add(locStringRow);
                }
            }

            // Columns 9 to 18 expect the plain resolved title, with no number appended.
            for (int i = 9; i <= 18; i++)
            {
                EvaluateDemandTitleCell(titleRow, i, ref modifiedProperties, revisionIsPresent);
            }

            // All header mismatches are reported as one bulleted error, listing the title keys
            // rather than the texts.
            if (modifiedProperties.Count > 0)
            {
                validation.Errors.Add(new PTMessage(
                    LocStrings.TenderImport_Validation_ModifiedReadonlyDataOnRow,
                    currentRow,
                    new LocStringListObject()
                    {
                        Prefix = LocStrings.LocString_Format_ListBullet,
                        VarArgs = modifiedProperties
                    }));
            }

            // Starts on second content row
            currentRow = 3;

            // The counter starts at zero and the section at empty, so top-level chapters get codes
            // "1", "2" and so on.
            var level = 0;
            var counter = 0;
            var section = "";

            ValidateDemandDocumentObject(
                ref aProject, aDemandDocument, ref validation, aCompanyInfo, aSheet, ref currentRow,
                 level, counter, section);
            return validation;
        }

        /// <summary>
        /// Adds the loc-string key for the column, not the resolved text, so the message lists the
        /// column by its localized title.
        /// </summary>
        private void EvaluateDemandTitleCell(
            IRow row, int column, ref List<object> someModifiedProperties, bool aRevision)
        {
            var titleRowCell = row.GetCell(column);
            var locString = _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(column, aRevision);

            var expectedString = Root.LanguageManager.Resolve(locString);
            var actualString = NpoiExcelHelper.ConvertCellToString(titleRowCell);
            if (!actualString.IsTantamount(expectedString))
            {
                someModifiedProperties.Add(locString);
            }
        }

        /// <summary>
        /// Walks ListData in order, and each demand or chapter uses exactly one row. aRowCounter is
        /// passed by ref, so after a chapter's children recurse, counting resumes below them.
        /// aCounter counts every item at this level, demands included: in a list [demand, chapter]
        /// under section "1", the chapter gets code "1.2". Any other item type throws
        /// InvalidOperationException.
        /// </summary>
        private void ValidateDemandDocumentObject(
            ref PTProcurementProject aProject, PTListModelBase<IPTModelBase> aPTListContainter,
            ref ValidationObjectTendersImport aTenderImportValidation,
            PTCompanyInfoModel aCompanyInfo, ISheet aSheet, ref int aRowCounter,
            int aLevel = 0, int aCounter = 0, string aSection = "")
        {
            var sectionCodeString = "";
            var revisionIsPresent = aCompanyInfo != null;
            const bool currentValueInBid = false;

            foreach (var ptModelBase in aPTListContainter.ListData)
            {
                // Converts the zero-based row index to the 1-based line number Excel shows.
                var excelLine = aRowCounter + 1;
                aCounter += 1;
                if (ptModelBase is PTDemandModel demand)
                {
                    var modifiedProperties = new List<object>();

                    var row = aSheet.GetRow(aRowCounter);
                    PTRFQResponseModel myResponse = null;
                    // In revision mode the expected values come from this company's latest
                    // response. That stays null when the demand has no responses.
                    if (revisionIsPresent)
                    {
                        myResponse = demand.RFQResponses == null
                            ? null
                            : ModelMethods.GetLastResponseByCompanyId(demand.RFQResponses, aCompanyInfo.PTUniqueID);
                    }

                    // A demand row must leave column 9 empty, since that column holds chapter
                    // titles.
                    var locationCell = row.GetCell(9);
                    if (!string.IsNullOrEmpty(NpoiExcelHelper.ConvertCellToString(locationCell)))
                    {
                        var cellOption = _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(9, false);
                        modifiedProperties.Add(cellOption);
                    }

                    var referenceCell = row.GetCell(10);
                    var referenceCellValue = NpoiExcelHelper.ConvertCellToString(referenceCell);
                    var expectedString = demand.Title;
                    if (!referenceCellValue.IsTantamount(expectedString))
                    {
                        var cellOption = _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(10, false);
                        modifiedProperties.Add(cellOption);
                    }

                    const int importanceColumn = 11;
                    var importanceCell = row.GetCell(importanceColumn);
                    var isMandatory = demand.IsMandatory;
                    var importanceCellValue = NpoiExcelHelper.ConvertCellToString(importanceCell);

                    var failureMessage = _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(
                        importanceColumn, false);

                    // An empty importance cell is always flagged. A mandatory demand must show
                    // exactly the resolved "Mandatory" option. Any other demand needs a value that
                    // is an exact, case-sensitive entry of _importanceDropdownConstraint.
                    // Array.Find returns null when nothing matches, which IsNullOrEmpty then
                    // flags.
                    if (importanceCellValue.IsNullOrEmpty())
                    {
                        modifiedProperties.Add(failureMessage);
                    }
                    else if (isMandatory)
                    {
                        if (!importanceCellValue.IsTantamount(
                            Root.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_Mandatory)))
                        {
                            modifiedProperties.Add(failureMessage);
                        }
                    }
                    else if (Array.Find(_constants._importanceDropdownConstraint,
                        element => element == importanceCellValue).IsNullOrEmpty())
                    {
                        modifiedProperties.Add(failureMessage);
                    }

                    var contentCell = row.GetCell(12);
                    if (!NpoiExcelHelper.ConvertCellToString(contentCell).IsTantamount(
                        demand.DetailedDescription))
                    {
                        modifiedProperties.Add(_constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(12, false));
                    }

                    var attachmentReferenceCell = row.GetCell(13);
                    var attachmentReferenceCellValue =
                        NpoiExcelHelper.ConvertCellToString(attachmentReferenceCell);
                    // Column 13 must match the demand's attachment file list as DemandHelper joins
                    // it with commas.
                    if (!Root.DemandHelper.ConvertDemandAttachmentFileListToCommaSeparatedString(demand).IsTantamount(attachmentReferenceCellValue))
                    {
                        modifiedProperties.Add(_constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(13, false));
                    }

                    // With a response, column 15 is checked against its public response, and the
                    // error uses the revision header title. Without one, even in revision mode,
                    // column 15 is checked against the demand's comment description.
                    if (revisionIsPresent && myResponse != null)
                    {
                        var responseCell = row.GetCell(15);
                        var answerCellValue = NpoiExcelHelper.ConvertCellToString(responseCell);
                        var expectedAnswerCellValue = myResponse.PublicResponseToDemand;
                        if (!answerCellValue.IsTantamount(expectedAnswerCellValue))
                        {
                            var lstringKey = _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(
                                15,
                                revisionIsPresent);
                            modifiedProperties.Add(lstringKey);
                        }
                    }
                    else
                    {
                        //column 15 is comment description
                        var commentCell = row.GetCell(15);
                        var commentCellValue = NpoiExcelHelper.ConvertCellToString(commentCell);
                        var expectedCommentCellValue = demand.CommentDescription;
                        if (!commentCellValue.IsTantamount(expectedCommentCellValue))
                        {
                            modifiedProperties.Add(_constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(15, false));
                        }
                    }

                    var attachmentDescriptionCell = row.GetCell(17);
                    var attachmentDescriptionValue =
                        NpoiExcelHelper.ConvertCellToString(attachmentDescriptionCell);
                    // The same fallback applies to column 17: the response's attachment answer
                    // when a response exists, otherwise the demand's attachment description.
                    var expectedAttachmentDescription =
                        revisionIsPresent && myResponse != null
                            ? myResponse.ResponseToAttachment
                            : demand.AttachmentDescription;
                    if (!attachmentDescriptionValue.IsTantamount(expectedAttachmentDescription))
                    {
                        modifiedProperties.Add(_constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(17, false));
                    }

                    // column 14 is compliance
                    if (revisionIsPresent && myResponse != null)
                    {
                        // In revision mode compliance is read-only. The cell text is converted to
                        // an index and must equal the index stored in the response.
                        var complianceCell = row.GetCell(14);
                        var complianceCellValue = NpoiExcelHelper.ConvertCellToString(complianceCell);
                        var complianceIndex =
                            _complianceHelper.GetComplianceIndexConvertCompliance(ref aProject, demand, complianceCellValue);

                        var answerComplianceIndex = myResponse.ComplianceIndex;

                        if (complianceIndex != answerComplianceIndex)
                        {
                            modifiedProperties.Add(_constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(14, false));
                        }
                    }

                    // Gives one error per row, listing every read-only column that differs.
                    if (modifiedProperties.Count > 0)
                    {
                        aTenderImportValidation.Errors.Add(new PTMessage(
                            LocStrings.TenderImport_Validation_ModifiedReadonlyDataOnRow,
                            excelLine,
                            new LocStringListObject()
                            {
                                Prefix = LocStrings.LocString_Format_ListBullet,
                                VarArgs = modifiedProperties
                            }));
                    }

                    // White, editable fields
                    var missingInformationTreshold = aTenderImportValidation.Information;
                    // Information receives missing-information messages. Warnings receives both
                    // missing mandatory input and requirement failures.
                    var failedRequirementsTreshold = aTenderImportValidation.Warnings;
                    var requirementFailures = new List<object>();
                    var missingInformationOnRow = new List<object>();
                    var faultInformationOnRow = new List<object>();

                    // Without revision, compliance is the supplier's input. For a mandatory
                    // demand, empty counts as missing, the resolved "None" as a failed
                    // requirement, and anything but the resolved "Fully" as an illegal value. For
                    // other demands, empty text or text outside
                    // _shouldDropdownComplianceConstraint counts as missing. These checks use
                    // exact Equals, not IsTantamount.
                    if (!revisionIsPresent)
                    {
                        var complianceCell = row.GetCell(14);
                        var bidComplianceCellValue = NpoiExcelHelper.ConvertCellToString(complianceCell);
                        if (isMandatory)
                        {
                            if (bidComplianceCellValue.IsNullOrEmpty())
                            {
                                faultInformationOnRow.Add(LocStrings.DemandTable_Header_Compliance);
                            }
                            else if(bidComplianceCellValue.Equals(Root.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_None)))
                            {
                                requirementFailures.Add(LocStrings.DemandTable_Header_Compliance);
                            }
                            else if (!bidComplianceCellValue.Equals(Root.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_Fully)))
                            {
                                requirementFailures.Add(LocStrings.DemandTable_Header_Compliance_HasIllegalValue);
                            }
                        }
                        else if (bidComplianceCellValue.IsNullOrEmpty() || Array.Find(_constants._shouldDropdownComplianceConstraint,
                            element => element == bidComplianceCellValue).IsNullOrEmpty())
                        {
                            faultInformationOnRow.Add(LocStrings.DemandTable_Header_Compliance);
                        }
                    }
                    // Blank includes whitespace-only text. A blank comment is flagged only when
                    // the demand makes the comment mandatory.
                    var answerCell = row.GetCell(16);
                    if (string.IsNullOrWhiteSpace(NpoiExcelHelper.ConvertCellToString(answerCell)))
                    {
                        if (demand.CommentIsMandatory)
                        {
                            faultInformationOnRow.Add(LocStrings.CommonPlaceholder_WriteCommentHere);
                        }
                        else if (currentValueInBid)
                        {
                            missingInformationOnRow.Add(LocStrings.CommonPlaceholder_WriteCommentHere);
                        }
                    }

                    // The attachment name in column 18 follows the same rule, driven by
                    // AttachmentIsMandatory.
                    var attachmentCell = row.GetCell(18);
                    if (string.IsNullOrWhiteSpace(NpoiExcelHelper.ConvertCellToString(attachmentCell)))
                    {
                        if (demand.AttachmentIsMandatory)
                        {
                            faultInformationOnRow.Add(LocStrings.CommonPlaceholder_WriteAttachmentNameHere);
                        }
                        else if (currentValueInBid)
                        {
                            missingInformationOnRow.Add(LocStrings.CommonPlaceholder_WriteAttachmentNameHere);
                        }
                    }

                    if (missingInformationOnRow.Count > 0)
                    {
                        missingInformationTreshold.Add(new PTMessage(
                            LocStrings.TenderImport_Validation_MissingInformationOnRow,
                            excelLine,
                            new LocStringListObject()
                            {
                                Prefix = LocStrings.LocString_Format_ListBullet,
                                VarArgs = missingInformationOnRow
                            }));
                    }

                    // Missing mandatory input and failed requirements become two separate Warnings
                    // messages. The first reuses the missing-information message text.
                    if (faultInformationOnRow.Count > 0)
                    {
                        failedRequirementsTreshold.Add(new PTMessage(
                            LocStrings.TenderImport_Validation_MissingInformationOnRow,
                            excelLine,
                            new LocStringListObject()
                            {
                                Prefix = LocStrings.LocString_Format_ListBullet,
                                VarArgs = faultInformationOnRow
                            }));
                    }

                    if (requirementFailures.Count > 0)
                    {
                        failedRequirementsTreshold.Add(new PTMessage(
                            LocStrings.TenderImport_Validation_DoesNotFulfillRequirements,
                            excelLine,
                            new LocStringListObject()
                            {
                                Prefix = LocStrings.LocString_Format_ListBullet,
                                VarArgs = requirementFailures
                            }));
                    }

                    // The next demand or chapter is on the next row.
                    aRowCounter += 1;
                }
                else if (ptModelBase is PTChapterModel chapter)
                {
                    aLevel += 1;
                    var row = aSheet.GetRow(aRowCounter);
                    var documentErrors = new List<object>();

                    // Builds a dotted code from the parent's code and this item's position. Parent
                    // "2" with counter 3 gives "2.3".
                    if (aSection.Length == 0)
                    {
                        sectionCodeString = $"{aCounter}";
                    }
                    else
                    {
                        sectionCodeString = $"{aSection}.{aCounter}";
                    }

                    var lstring_prefix = string.IsNullOrEmpty(sectionCodeString)
                        ? string.Empty
                        : sectionCodeString;

                    // Any column above 8 is clamped to 8, the last level column, so deeper
                    // chapters share it.
                    var levelLocation = NpoiExcelHelper.GetChapterCellLocation(lstring_prefix);
                    if (levelLocation > 8)
                    {
                        levelLocation = 8;
                    }

                    var levelCell = row.GetCell(levelLocation);
                    var levelCellValue = NpoiExcelHelper.ConvertCellToString(levelCell);

                    var locationCell = row.GetCell(9);
                    var locationExpectedValue = Root.LanguageManager.Resolve(LocStrings.DemandTable_Header_ChapterLevel_with_Placeholder, sectionCodeString, chapter.Title);
                    var cellLocationCellValue = NpoiExcelHelper.ConvertCellToString(locationCell);
                    // Column 9 holds the chapter title as the exporter writes it, capitalised for a
                    // chapter in the first level column.
                    var titleExpectedValue = levelLocation == 0 ? chapter.Title.FirstLetterToUpperCase() : chapter.Title;
                    if (!cellLocationCellValue.IsTantamount(titleExpectedValue))
                    {
                        documentErrors.Add(_constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(9, false));
                    }

                    var startColumn = 10;

                    // Columns 10 to 18 of a chapter row must be empty. Each non-empty cell adds
                    // its own error that carries the column index as text, not the row.
                    for (; startColumn <= 18; startColumn++)
                    {
                        var cell = row.GetCell(startColumn);
                        if (!string.IsNullOrEmpty(NpoiExcelHelper.ConvertCellToString(cell)))
                        {
                            aTenderImportValidation.Errors.Add(new PTMessage(
                                LocStrings.TenderImport_Validation_ModifiedReadonlyData,
                                startColumn.ToString()));
                        }
                    }

                    if (documentErrors.Count > 0)
                    {
                        aTenderImportValidation.Errors.Add(new PTMessage(
                            LocStrings.TenderImport_Validation_ModifiedReadonlyDataOnRow,
                            excelLine,
                            new LocStringListObject()
                            {
                                Prefix = LocStrings.LocString_Format_ListBullet,
                                VarArgs = documentErrors
                            }));
                    }

                    // The chapter uses its own row and its children follow directly below. The
                    // recursion restarts the counter at 0 under the chapter's code, so the
                    // children become "<code>.1", "<code>.2" and so on.
                    aRowCounter += 1;
                    ValidateDemandDocumentObject(
                        ref aProject, chapter, ref aTenderImportValidation, aCompanyInfo, aSheet, ref aRowCounter,
                        aLevel, 0, sectionCodeString);
                }
                else
                {
                    // Any list item that is neither a demand nor a chapter stops the validation.
                    throw Root.ExceptionFactory.CreateException<InvalidOperationException>(
                        LocStrings.Exception_ObjectOfWrongType);
                }
            }
        }

        /// <summary>
        /// Throws ArgumentException for a null or wrong-typed document, a null sheet or null
        /// company info. The company's PTUniqueID becomes the owner of every created response. Rows
        /// start at 3, matching Validate, so both walks read the same row for each item.
        /// </summary>
        public void Import(ref PTProcurementProject aProject, PTDocumentModel aDemandDocument, ISheet aWorksheet,
            ref PTCompanyInfoModel aCompanyInfo, bool aRevision)
        {
            if (aDemandDocument == null || (aDemandDocument.Type != EPTTypes.DemandDocument && aDemandDocument.Type != EPTTypes.PolicyDocument) ||
                (aWorksheet == null || aCompanyInfo == null))
                throw Root.ExceptionFactory.CreateException<ArgumentException>(
                    LocStrings.Exception_InvalidArgument);

            var startRow = 3;

            var cultureInfo = aDemandDocument.DocumentCulture;
            var documentId = aCompanyInfo.PTUniqueID;
            InsertDemandObject(ref aProject, aDemandDocument, cultureInfo, aWorksheet, documentId, aRevision,
                ref startRow);
        }

        /// <summary>
        /// Uses the same traversal and row counting as ValidateDemandDocumentObject. Here, items of
        /// any other type are skipped without using a row.
        /// </summary>
        private void InsertDemandObject(ref PTProcurementProject aProject,
            PTListModelBase<IPTModelBase> aListContainingDocumentOrChapterOrDemands, System.Globalization.CultureInfo aCultureInfo,
            ISheet aSheet, int aCompanyId, bool aRevision, ref int aRowCounter)
        {
            foreach (var aPTModel in aListContainingDocumentOrChapterOrDemands.ListData)
            {
                if (aPTModel is PTDemandModel demand)
                {

                    // Creates a fresh response per demand for this company and fills it from the
                    // editable columns.
                    var response = Root.PTBuilder.CreateRFQResponseModel(ref aProject, aCompanyId);

                    // column 14 is compliance
                    var row = aSheet.GetRow(aRowCounter);
                    var complianceCell = row.GetCell(14);
                    var complianceCellValue = NpoiExcelHelper.ConvertCellToString(complianceCell);
                    var complianceIndex =
                        _complianceHelper.GetComplianceIndexConvertCompliance(ref aProject, demand, complianceCellValue);

                    // A negative index from the compliance helper leaves ComplianceIndex as
                    // CreateRFQResponseModel set it.
                    if (complianceIndex >= 0)
                    {
                        response.ComplianceIndex = complianceIndex;
                    }

                    //column 16 is comment
                    var commentCell = row.GetCell(16);
                    var commentCellValue = NpoiExcelHelper.ConvertCellToString(commentCell);
                    // The comment is stored as read, even when empty.
                    response.Comment = commentCellValue;

                    //column 18 is attachment
                    var attachmentCell = row.GetCell(18);
                    var attachmentCellValue = NpoiExcelHelper.ConvertCellToString(attachmentCell);
                    // Attachment files are parsed from the comma-separated cell only when it has
                    // non-blank text.
                    if (!string.IsNullOrWhiteSpace(attachmentCellValue))
                    {
                        response.FileAttachments =
                            Root.DemandHelper.ConvertCommaSeparatedStringToAttachmentFiles(
                                ref aProject, attachmentCellValue);
                    }

                    // Creates the response list on first use, so the response always has a list to
                    // go into.
                    demand.RFQResponses ??= Root.PTBuilder.CreateRFQResponseListModel(ref aProject);

                    PTRFQResponseListModel rfqResponses = demand.RFQResponses;

                    // Passes the revision flag and the Demand type along with the company ID when
                    // adding the response to the project.
                    Root.PTBuilder.AddToProject_RFQResponseAnswer(
                        ref aProject, ref rfqResponses, response, aCompanyId, aRevision, EPTTypes.Demand);

                    aRowCounter += 1;
                }
                else if (aPTModel is PTChapterModel chapter)
                {
                    // A chapter row has no input to import, so it is skipped before its children
                    // are read.
                    aRowCounter += 1;
                    InsertDemandObject(ref aProject, chapter, aCultureInfo, aSheet, aCompanyId, aRevision, ref aRowCounter);
                }
            }
        }
    }
}
