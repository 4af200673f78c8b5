/*
 * Supplies the fixed layout values and localized texts used for demand worksheets built with NPOI.
 * GetTitleAsLocStringFromColumnIndexInDemandDocument maps a zero-based column index to its header
 * LocString. Indices 0 to 8 share the chapter-level header, 9 to 18 each have their own, and the
 * revision flag swaps the headers at 14 and 15. The string-array fields hold dropdown prompts and
 * option lists, which Root.Instance.LanguageManager resolves when an instance is constructed.
 */
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Demands
{
   /// <summary>
   /// Every instance resolves its own copies of the dropdown texts, so a new instance is needed to
   /// pick up a different active language; the consts and the static freeze range are shared.
   /// </summary>
   internal class DemandTendersConstants
   {
      /// <summary>
      /// If these are passed to NPOI's ISheet.SetColumnWidth, which counts in 1/256 of a character
      /// width, 3840 gives 15 characters, 4096 gives 16 and 5120 gives 20.
      /// </summary>
      internal const int ChapterColumnWidth = 3840;
      internal const int ChapterNameColumnWidth = 4096;
      internal const int BidComplianceColumnWidth = 5120;

      /// <summary>
      /// The functional demand importer adds 2 to this, so its first content row index is 3.
      /// </summary>
      internal const int DemandDocumentRowCounterOffset = 1; //1. Title row 2. Column-header row

      /// <summary>
      /// Picks the header by a chain of index tests and never throws: any index below 0 or above 18
      /// yields the unknown-title string.
      /// </summary>
      internal LocString GetTitleAsLocStringFromColumnIndexInDemandDocument(int aTitleColumnIndex, bool aRevision = false)
      {
         LocString titleAsLocString = null;
         // Nine chapter-level columns, 0 through 8, all map to the same header text.
         if (aTitleColumnIndex >= 0 && aTitleColumnIndex <= 8) //For chapters we always have 9 of them.
         {
            titleAsLocString = LocStrings.DemandTable_Header_ChapterLevel;
         }
         else if (aTitleColumnIndex == 9)
         {
            titleAsLocString = LocStrings.DemandTable_Header_ChapterName;
         }
         else if (aTitleColumnIndex == 10)
         {
            titleAsLocString = LocStrings.DemandTable_Header_DemandStatement;
         }
         else if (aTitleColumnIndex == 11)
         {
            titleAsLocString = LocStrings.DemandTable_Header_Importance;
         }
         else if (aTitleColumnIndex == 12)
         {
            titleAsLocString = LocStrings.DemandTable_Header_Description;
         }
         else if (aTitleColumnIndex == 13)
         {
            titleAsLocString = LocStrings.DemandTable_Header_Attachments;
         }
         else if (aTitleColumnIndex == 14)
         {
            // With aRevision set, column 14 becomes the evaluated-compliance header and column 15
            // the feedback header; otherwise they stay the supplier-facing compliance and
            // comment-instruction headers.
            titleAsLocString = aRevision ? LocStrings.DemandTable_Header_EvalCompliance : LocStrings.DemandTable_Header_Compliance;
         }
         else if (aTitleColumnIndex == 15)
         {
            titleAsLocString = aRevision ? LocStrings.DemandTable_Header_FeedbackMotivation : LocStrings.DemandTable_Header_CommentInstruction;
         }
         else if (aTitleColumnIndex == 16)
         {
            titleAsLocString = LocStrings.CommonPlaceholder_WriteCommentHere;
         }
         else if (aTitleColumnIndex == 17)
         {
            titleAsLocString = LocStrings.DemandTable_Header_AttachmentInstruction;
         }
         else if (aTitleColumnIndex == 18)
         {
            titleAsLocString = LocStrings.CommonPlaceholder_WriteAttachmentNameHere;
         }
         else
         {
            titleAsLocString = LocStrings.TenderImport_Validation_UnknownTitle;
         }
         return titleAsLocString;
      }

      //In Excel with support for language changing, the language will change on the fly.
      //With multiple delayedEvaluation and such, we would be unable to sanely generate this content dynamically on a language-basis.
      //That is to say language is in sync in configuration and UI. Not checked against content because of time-vs.-importance

      //Dropdown for the demand revision selection of applicability
      internal readonly string[] _complianceDropdownPrompt = {
         Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TooltipHeader_LevelOfCompliance),
         Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TooltipText_ChooseCompliance), };

      /// <summary>
      /// Compliance options for a "shall" demand allow only the two extremes, while the "should"
      /// list below adds the two middle grades between them.
      /// </summary>
      internal readonly string[] _shallDropdownComplianceConstraint = {
         Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_Fully),
         Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_None), };

      internal readonly string[] _shouldDropdownComplianceConstraint = {
         Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_Fully),
         Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_Mainly),
         Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_Partly),
         Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_None),};

      //Dropdown for the demand importance addition
      internal readonly string[] _importanceDropdownPrompt = { Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TooltipHeader_ImportanceLevel), Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TooltipHeader_ChooseImportanceLevel), };
      /// <summary>
      /// Five importance options ordered from most to least important, with not-applicable last.
      /// </summary>
      internal readonly string[] _importanceDropdownConstraint = {
         Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_Critical),
         Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_VeryImportant),
         Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_Important),
         Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_LessImportant),
         Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_NotApplicable),};

      /// <summary>
      /// Static and language-independent, unlike the instance arrays above; the pair 11 and 3
      /// repeats once for the column split and once for the row split.
      /// </summary>
      internal static readonly int[] FreezeDemandPaneRange = { 11, 3, 11, 3 }; //Title all the way through ChapterName and the top 3 header rows
   }
}
