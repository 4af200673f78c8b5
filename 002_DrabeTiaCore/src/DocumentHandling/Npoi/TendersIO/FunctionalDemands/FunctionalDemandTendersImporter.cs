/*
 * Checks and then reads back a filled-in functional demand worksheet against the document model it
 * was generated from. Validate pairs sheet rows, starting at row index 3, with ListData by
 * position. It compares each read-only cell with the model and gathers Errors, Warnings and
 * Information, then puts a per-document summary at the head of every non-empty list. Import walks
 * the same row layout and turns each row's comment and attachment cells into a new response for
 * the given company, which is added to the demand's response list. Validate assigns the inherited
 * NpoiExcelHelper from the sheet's workbook, and Import reads through that helper without
 * assigning it itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Demands;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

using NPOI.SS.UserModel;

namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.FunctionalDemands
{
   /// <summary>
   /// Builds on NpoiExcelIO for the Root reference and the NpoiExcelHelper property that both
   /// public methods use.
   /// </summary>
   internal class FunctionalDemandTendersImporter : NpoiExcelIO
   {
      public FunctionalDemandTendersImporter(IRoot aRoot) : base(aRoot)
      { }

      /// <summary>
      /// Sheet problems are reported in the returned object instead of thrown. Only a null document
      /// or one whose Type is not FunctionalDemandDocument throws. Passing a company switches the
      /// checks to revision mode.
      /// </summary>
      public ValidationObjectTendersImport Validate(ref PTProcurementProject aProject, PTDocumentModel aFunctionalDemandDocument,
         ISheet aSheet, PTCompanyInfoModel aCompanyInfo)
      {
         // Returns null for blank text and otherwise turns each run of line breaks or multi-space
         // gaps into one space. For example, "Level one\r\n  text" becomes "Level one text",
         // because "\r\n" and the following "  " form a single match. Blank text on either side
         // thus normalizes to the same null.
         string NormalizeRequirement(string aDescription)
         {
            InputHelpers.SanitizeString(ref aDescription);
            if (string.IsNullOrWhiteSpace(aDescription))
            {
               return null;
            }
            return Regex.Replace(aDescription, @"(?:(?:[\n\r]+)|(?:\s{2,}))+", " ");
         }

         IWorkbook book = aSheet.Workbook;
         // The helper is rebuilt on every call from the workbook that owns this sheet, and Import
         // later relies on it.
         NpoiExcelHelper = new NpoiExcelHelper(ref book, Root);
         ValidationObjectTendersImport retVal = new ValidationObjectTendersImport(aSheet.SheetName);

         bool isRevision = aCompanyInfo != null; //if the document has a company, we are importing the tender
         bool rowsDeviateToFew = false; //we need to know this boolean to add the mismatch row warning at last row since invalidation messages are ordered chronologically
         bool hasErrorsOnRows = false; //need to know this boolean to correctly set the mismatch warning message (Errors vs Warnings) 
         bool missingInputIsError = false; //due to no chapters in the case of demand tenders importer at the moment

         //VALIDATION
         if (aFunctionalDemandDocument == null
             || aFunctionalDemandDocument.Type != EPTTypes.FunctionalDemandDocument)
         {
            throw Root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
         }

         int rows = aSheet.PhysicalNumberOfRows - 3; //decrease by title and 2 header rows
         // For example, a sheet with 13 physical rows gives 10 content rows. With 8 demands, rows
         // is clamped to 8 and the surplus is reported after the loop. With 12 demands, an error
         // is added here and only the 10 existing rows are checked.
         if (aFunctionalDemandDocument.ListData.Count != rows)
         {
            //is number of rows higher than amount of demands
            if (rows > aFunctionalDemandDocument.ListData.Count)
            {
               rows = aFunctionalDemandDocument.ListData.Count; //adjust amount of rows to strictly belong to inside the contents.
               rowsDeviateToFew = true;
            }
            else
            {
               // Too few rows is always an error, and demands beyond the counted rows are not
               // compared.
               retVal.Errors.Add(new PTMessage(LocStrings.TenderImport_Validation_NumberOfRowsMismatch));
            }
         }

         // Cell A2 holds the document title. An edited title only produces a warning, not an
         // error.
         ICell columnTitleCell = aSheet.GetRow(1).GetCell(0);
         if (!StringExtensions.IsTantamount(NpoiExcelHelper.ConvertCellToString(columnTitleCell),
                                       aFunctionalDemandDocument.Title))
         {
            retVal.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_ModifiedReadonlyData, LocStrings.CommonLabel_Title));
         }

         // Starts at row index 3, past the title and header rows. GetRow returns null for a row
         // that does not exist, which is reported as a row count mismatch.
         for (int ii = 3; ii < rows + 3; ++ii)
         {
            int row = ii + 1; //To not display the ROW index that is ACTUALLY used in code but the one that is visible in Excel
            IRow dataRow = aSheet.GetRow(ii);
            if (dataRow == null)
            {
               hasErrorsOnRows = true;
               retVal.Errors.Add(new PTMessage(LocStrings.TenderImport_Validation_NumberOfRowsMismatch));
               continue;
            }
            // ListData index ii - 3 pairs sheet row 3 with demand 0, so the check depends on rows
            // keeping the order in which demands were written.
            PTFunctionalDemandModel demand = aFunctionalDemandDocument.ListData[ii-3] as PTFunctionalDemandModel;

	         PTRFQResponseModel answer = null;
            if (isRevision)
            {
               // Revision checks compare against the newest response from this company, or against
               // none when it has not answered.
               answer = demand.RFQResponses == null ? null : (ModelMethods.GetLastResponseByCompanyId(demand.RFQResponses, aCompanyInfo.PTUniqueID) ?? null);
            }

            //TEXT
            //     - Compare FunctionalDemand with corresponding cells in EXCEL 
            ICell attachmentFileCell = dataRow.GetCell(3);
            // Row layout: 0 title, 1 importance, 2 description, 3 attachment list, 4 evaluation
            // method, 5 to 10 the six requirement levels in reverse order, 11 instruction or
            // feedback, 12 comment, 13 attachment instruction, 14 response file names.
            ICell publicResponseCell = dataRow.GetCell(14);
            ICell responseCell = dataRow.GetCell(13);
            ICell commentCell = dataRow.GetCell(12);
		      ICell titleCell = dataRow.GetCell(0);
            ICell descriptionCell = dataRow.GetCell(2);
            ICell evalCell = dataRow.GetCell(4);
            ICell requirementCell = dataRow.GetCell(1);
            ICell req1Cell = dataRow.GetCell(10);
            ICell req2Cell = dataRow.GetCell(9);
            ICell req3Cell = dataRow.GetCell(8);
            ICell req4Cell = dataRow.GetCell(7);
            ICell req5Cell = dataRow.GetCell(6);
            ICell opinionCell = dataRow.GetCell(5);

            List<object> hasErrors = new List<object>();
            // The demand's attachment files are flattened into one comma-separated string, so that
            // they can be compared with the single text in column 3.
            string attachmentsExcelString = Root.DemandHelper.ConvertDemandAttachmentFileListToCommaSeparatedString(demand);
            if (!StringExtensions.IsTantamount(attachmentsExcelString, NpoiExcelHelper.ConvertCellToString(attachmentFileCell)))
            {
               hasErrors.Add(LocStrings.DemandTable_Header_Attachments);
            }
            if (!StringExtensions.IsTantamount(demand.AttachmentDescription, NpoiExcelHelper.ConvertCellToString(responseCell)))
            {
               hasErrors.Add(LocStrings.DemandTable_Header_AttachmentInstruction);
            }

            if (isRevision)
            {
               // In revision mode column 11 must match the points and reasoning text that
               // GetPointsFeedbackMotivation builds from the company's last response.
               ICell pointsFeedbackCell = dataRow.GetCell(11);
               if (!StringExtensions.IsTantamount(GetPointsFeedbackMotivation(demand, answer), NpoiExcelHelper.ConvertCellToString(pointsFeedbackCell)))
               {
                  hasErrors.Add(LocStrings.DemandTable_Header_PointsFeedbackMotivation);
               }
            }
            else
            {
               // Outside revision mode the same column holds the demand's comment instruction.
               ICell commentCellInstruct = dataRow.GetCell(11);
               if (!StringExtensions.IsTantamount(demand.CommentDescription, NpoiExcelHelper.ConvertCellToString(commentCellInstruct)))
               {
                  hasErrors.Add(LocStrings.DemandTable_Header_CommentInstruction);
               }
            }

            if (!StringExtensions.IsTantamount(demand.Title, NpoiExcelHelper.ConvertCellToString(titleCell)))
            {
               hasErrors.Add(LocStrings.DemandTable_Header_DemandStatement);
            }
            if (!StringExtensions.IsTantamount(demand.DetailedDescription, NpoiExcelHelper.ConvertCellToString(descriptionCell)))
            {
               hasErrors.Add(LocStrings.CommonTableHeader_Description);
            }
            if (!StringExtensions.IsTantamount(demand.EvalMethod, NpoiExcelHelper.ConvertCellToString(evalCell)))
            {
               hasErrors.Add(LocStrings.FunctionalDemandDialogBox_Label_EvaluationMethod);
            }
            // Importance has only two expected texts here. For example, a Weight of 0.7 expects
            // the very-important option, while 0.5 or less expects the less-important one. Both
            // are resolved in the current language.
            string importanceLevel = NpoiExcelHelper.ConvertCellToString(requirementCell);
            if (demand.Weight > 0.5)
            {
               if (!StringExtensions.IsTantamount(importanceLevel, Root.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_VeryImportant)))
               {
                  hasErrors.Add(LocStrings.DemandTable_TableOption_VeryImportant);
               }
            }
            else
            {
               if (!StringExtensions.IsTantamount(importanceLevel, Root.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_LessImportant)))
               {
                  hasErrors.Add(LocStrings.DemandTable_TableOption_LessImportant);
               }
            }

            // List position equals requirement level index, so level 0 is read from column 10 and
            // level 5 from column 5.
            List<KeyValuePair<string, LocString>> pairs = new List<KeyValuePair<string, LocString>>
            {
               new KeyValuePair<string, LocString>(NpoiExcelHelper.ConvertCellToString(req1Cell), LocStrings.FunctionalDemandDialogBox_Label_Req_None),
               new KeyValuePair<string, LocString>(NpoiExcelHelper.ConvertCellToString(req2Cell), LocStrings.FunctionalDemandDialogBox_Label_Req_Single),
               new KeyValuePair<string, LocString>(NpoiExcelHelper.ConvertCellToString(req3Cell), LocStrings.FunctionalDemandDialogBox_Label_Req_2),
               new KeyValuePair<string, LocString>(NpoiExcelHelper.ConvertCellToString(req4Cell), LocStrings.FunctionalDemandDialogBox_Label_Req_3),
               new KeyValuePair<string, LocString>(NpoiExcelHelper.ConvertCellToString(req5Cell), LocStrings.FunctionalDemandDialogBox_Label_Req_4),
               new KeyValuePair<string, LocString>(NpoiExcelHelper.ConvertCellToString(opinionCell), LocStrings.FunctionalDemandDialogBox_Label_Req_5),
            };
            // Both sides are normalized first, so extra line breaks or spacing in a cell do not
            // count as an edit.
            for (int ij = 0; ij < demand.RequirementLevels.Count; ij++)
            {
               string reqFunctional = NormalizeRequirement(demand.RequirementLevels[ij].RequirementDescription);
               string reqExcel = NormalizeRequirement(pairs[ij].Key);
               if (!StringExtensions.IsTantamount(reqFunctional, reqExcel))
               {
                  hasErrors.Add(pairs[ij].Value);
               }
            }

            // All read-only edits on one row are folded into a single error message with a
            // bulleted list and the row number as shown in Excel.
            if (hasErrors.Count > 0)
            {
               hasErrorsOnRows = true;
               retVal.Errors.Add(new PTMessage(LocStrings.TenderImport_Validation_ModifiedReadonlyDataOnRow, row, new LocStringListObject
               {
                  Prefix = LocStrings.LocString_Format_ListBullet,
                  VarArgs = hasErrors
               }));
            }

            List<object> informationRows = new List<object>();
            List<object> warningRows = new List<object>();
            // An empty response-file cell in column 14 is only a warning when attachments are
            // mandatory. With missingInputIsError false, an optional blank cell adds nothing.
            if (string.IsNullOrWhiteSpace(NpoiExcelHelper.ConvertCellToString(publicResponseCell)))
            {
               if (demand.AttachmentIsMandatory)
               {
                  warningRows.Add(LocStrings.DemandTable_Header_Attachments);
               }
               else if (missingInputIsError)
               {
                  informationRows.Add(LocStrings.DemandTable_Header_Attachments);
               }
            }
            // The same rule applies to the comment cell in column 12 against CommentIsMandatory.
            if (string.IsNullOrWhiteSpace(NpoiExcelHelper.ConvertCellToString(commentCell)))
            {
               if (demand.CommentIsMandatory)
               {
                  warningRows.Add(LocStrings.CommonPlaceholder_WriteCommentHere);
               }
               else if (missingInputIsError)
               {
                  informationRows.Add(LocStrings.CommonPlaceholder_WriteCommentHere);
               }
            }
            //Add the list of messages if exist to the warnings/informations
            if (informationRows.Count > 0)
            {
               retVal.Information.Add(new PTMessage(LocStrings.TenderImport_Validation_MissingInformationOnRow, row, new LocStringListObject
               {
                  Prefix = LocStrings.LocString_Format_ListBullet,
                  VarArgs = informationRows
               }));
            }
            if (warningRows.Count > 0)
            {
               retVal.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_MissingInformationOnRow, row, new LocStringListObject
               {
                  Prefix = LocStrings.LocString_Format_ListBullet,
                  VarArgs = warningRows
               }));
            }
         }

         // The row surplus is added only after every row message. It becomes an error if any row
         // had errors, otherwise a warning.
         if (rowsDeviateToFew)
         {
            if (hasErrorsOnRows)
            {
               retVal.Errors.Add(new PTMessage(LocStrings.TenderImport_Validation_NumberOfRowsMismatch));
            }
            else
            {
               retVal.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_NumberOfRowsMismatch));
            }
         }

         // The summaries are inserted at index 0 after all other messages, so each one heads its
         // list.
         if (retVal.Errors.Count > 0)
         {
            retVal.Errors.Insert(0, new PTMessage(LocStrings.TenderImport_Validation_DocumentResult_Error,
                 aFunctionalDemandDocument.Title));
         }
         if (retVal.Warnings.Count > 0)
         {
            retVal.Warnings.Insert(0, new PTMessage(LocStrings.TenderImport_Validation_DocumentResult_Warning,
                 aFunctionalDemandDocument.Title));
         }
         if (retVal.Information.Count > 0)
         {
            retVal.Information.Insert(0, new PTMessage(LocStrings.TenderImport_Validation_DocumentResult_Information,
                 aFunctionalDemandDocument.Title));
         }
         return retVal;
      }

      /// <summary>
      /// Unlike Validate, this requires a company and takes the revision flag from the caller. It
      /// performs no comparisons of its own. It also iterates ListData rather than sheet rows, so
      /// every demand gets a new response whatever the sheet holds.
      /// </summary>
      public void Import(ref PTProcurementProject aProject, PTDocumentModel aFunctionalDemandDocument,  ISheet aWorksheet, ref PTCompanyInfoModel aCompanyInfo, bool aRevision)
      {
         if (aFunctionalDemandDocument == null
             || aFunctionalDemandDocument.Type != EPTTypes.FunctionalDemandDocument || aWorksheet == null || aCompanyInfo == null)
         {
            throw Root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
         }

         int companyId = aCompanyInfo.PTUniqueID;
         //Content rows reside below the title and header rows and represent individual demands
         int firstContentRowIndex = 2 + DemandTendersConstants.DemandDocumentRowCounterOffset;
         // Demand ii is read from sheet row 3 + ii, the same pairing that Validate uses.
         for (int ii = 0; ii < aFunctionalDemandDocument.ListData.Count; ++ii)
         {
            IRow dataRow = aWorksheet.GetRow(firstContentRowIndex + ii);
            //CONSTRUCTION OF ANSWERS
            //get delivered FunctionalDemand
            PTFunctionalDemandModel demand = aFunctionalDemandDocument.ListData[ii] as PTFunctionalDemandModel;

            PTRFQResponseModel existingAnswer = null;
            if (aRevision)
            {
               existingAnswer = demand.RFQResponses == null ? null : (ModelMethods.GetLastResponseByCompanyId(demand.RFQResponses, aCompanyInfo.PTUniqueID) ?? null);
            }

            #region ROW EXTRACTION
            //Create answer
            PTRFQResponseModel answer = Root.PTBuilder.CreateRFQResponseModel(ref aProject, companyId);
            // A new response is created for every demand. Column 12 becomes its comment, and
            // column 14 lists its file names.
            answer.Comment = NpoiExcelHelper.GetCellValueString(dataRow, 12);
            string responseFileNameString = NpoiExcelHelper.GetCellValueString(dataRow, 14);
            // With a blank file-name cell, the response keeps whatever attachments the builder
            // gave it.
            if(!string.IsNullOrWhiteSpace(responseFileNameString))
            {
               answer.FileAttachments = Root.DemandHelper.ConvertCommaSeparatedStringToAttachmentFiles(ref aProject, responseFileNameString);
            }
            if (aRevision)
            {
               // A revision carries over the compliance index from the company's previous
               // response, or uses -1 when there is none.
               answer.ComplianceIndex = existingAnswer == null ? -1 : existingAnswer.ComplianceIndex;
            }
            #endregion

            #region REFERENCES
            // The response list is created only when the demand has never had one, so existing
            // responses stay in place.
            if (demand.RFQResponses == null)
            {
               demand.RFQResponses = Root.PTBuilder.CreateRFQResponseListModel(ref aProject);
            }
            PTRFQResponseListModel answers = demand.RFQResponses;
            // How the new answer joins the list is left to the builder, which is given the
            // company, the revision flag and the demand type.
            Root.PTBuilder.AddToProject_RFQResponseAnswer(ref aProject, ref answers, answer, companyId, aRevision, EPTTypes.FunctionalDemand);
            #endregion
         }
      }


      /// <summary>
      /// Rebuilds the expected column 11 text. For example, points 3 with reasoning "Meets" gives
      /// "3: Meets", and points 3 without reasoning gives "3". An invalid ComplianceIndex such as
      /// -1 falls back to the reasoning alone, or to an empty string. Without any response, the
      /// comment instruction is expected instead.
      /// </summary>
      private string GetPointsFeedbackMotivation(in PTFunctionalDemandModel aDemand, in PTRFQResponseModel aResponse)
      {
         if (aResponse == null)
         {
            return aDemand.CommentDescription;
         }

         int pointsValue = -1;
         string reasoning = aResponse?.PublicResponseToDemand;
         if (aDemand?.RequirementLevels != null && aDemand.RequirementLevels.IsValidIndex(aResponse.ComplianceIndex))
         {
            pointsValue = aDemand.RequirementLevels[aResponse.ComplianceIndex].Points;
         }
         // A level whose Points is itself -1 is treated like an invalid index, so only the
         // reasoning is returned.
         if (pointsValue == -1)
         {
            return string.IsNullOrWhiteSpace(reasoning) ? string.Empty : reasoning;
         }
         return string.IsNullOrWhiteSpace(reasoning) ? $"{pointsValue}" : $"{pointsValue}: {reasoning}"; //"Points: Background"
      }
   }
}
