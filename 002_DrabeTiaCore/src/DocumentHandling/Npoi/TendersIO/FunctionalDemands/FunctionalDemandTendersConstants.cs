/*
 * Maps a zero-based column index of the functional demand sheet to the localized header text for
 * that column, and holds the sheet's column widths, freeze-pane range and row offset as constants.
 * Indices 0 to 14 each have their own header, and any other index gets the unknown-title string.
 * Only column 11 depends on the caller, through the revision flag.
 */
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using NPOI.SS.UserModel;

#nullable enable
namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.FunctionalDemands
{
    internal class FunctionalDemandTendersConstants
    {
        #region constants
        internal const int EvaluationMethodColumnWidth = 7680;
        internal const int RequirementsForXPointsColumnWidth = 7680;

        internal static readonly int[] FreezeFunctionalDemandPaneRange = { 1, 3, 1, 3 };

        internal const int FunctionalDemandDocumentRowCounterOffset = 3;
        #endregion

        #region helpers
        /// <summary>
        /// Works as a plain index lookup over the if-chain. Negative or too-large indices do not
        /// throw; they fall through to TenderImport_Validation_UnknownTitle, so a caller that looks
        /// up an unknown header text gets a real string rather than null.
        /// </summary>
        internal LocString GetTitleAsLocStringFromColumnIndexInFunctionalDemandDocument(int aTitelColumnIndex, bool aRevision = false)
        {
            LocString xTitle = null!;
            if(aTitelColumnIndex == 0)
            {
                xTitle = LocStrings.DemandTable_Header_DemandStatement;
            }
            else if (aTitelColumnIndex == 1)
            {
                xTitle = LocStrings.DemandTable_Header_Importance;
            }
            else if(aTitelColumnIndex == 2)
            {
                xTitle = LocStrings.DemandTable_Header_Description;
            }
            else if(aTitelColumnIndex == 3)
            {
                xTitle = LocStrings.DemandTable_Header_Attachments;
            }
            else if (aTitelColumnIndex == 4)
            {
                xTitle = LocStrings.FunctionalDemandTable_Header_EvaluationMethod;
            }
            else if (aTitelColumnIndex == 5)
            {
                // Columns 5 to 9 run from the highest requirement label down to the single one,
                // with column 10 for the "none" label. For example, index 6 gives Req_4.
                xTitle = LocStrings.FunctionalDemandDialogBox_Label_Req_5;
            }
            else if (aTitelColumnIndex == 6)
            {
                xTitle = LocStrings.FunctionalDemandDialogBox_Label_Req_4;
            }
            else if (aTitelColumnIndex == 7)
            {
                xTitle = LocStrings.FunctionalDemandDialogBox_Label_Req_3;
            }
            else if (aTitelColumnIndex == 8)
            {
                xTitle = LocStrings.FunctionalDemandDialogBox_Label_Req_2;
            }
            else if (aTitelColumnIndex == 9)
            {
                xTitle = LocStrings.FunctionalDemandDialogBox_Label_Req_Single;
            }
            else if (aTitelColumnIndex == 10)
            {
                xTitle = LocStrings.FunctionalDemandDialogBox_Label_Req_None;
            }
            else if (aTitelColumnIndex == 11)
            {
                // Only this column changes with aRevision: true gives the points, feedback and
                // motivation header, and false gives the comment instruction header.
                xTitle = aRevision ? LocStrings.DemandTable_Header_PointsFeedbackMotivation : LocStrings.DemandTable_Header_CommentInstruction;
            }
            else if (aTitelColumnIndex == 12)
            {
                xTitle = LocStrings.CommonPlaceholder_WriteCommentHere;
            }
            else if (aTitelColumnIndex == 13)
            {
                xTitle = LocStrings.DemandTable_Header_AttachmentInstruction;
            }
            else if (aTitelColumnIndex == 14)
            {
                xTitle = LocStrings.CommonPlaceholder_WriteAttachmentNameHere;
            }
            else
            {
                xTitle = LocStrings.TenderImport_Validation_UnknownTitle;
            }
            return xTitle;
        }
        #endregion
    }
}
