/*
 * Shared sizes and counts for the tender workbooks: header heights in points, a header length,
 * column widths, and note and editable-column counts.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Common;

internal static class TendersConstants
{
    internal const int TopHeaderHeightInPoints = 30;
    internal const int TopHeaderHeightInPointsLower = 25;

    internal const int TopHeaderLength = 30;

    /// <summary>
    /// Each width is a multiple of 256, for example 12800 = 50 × 256 and 3328 = 13 × 256.
    /// </summary>
    internal const int DemandStatementColumnWidth = 12800;
    internal const int ImportanceColumnWidth = 3328;
    internal const int DescriptionColumnWidth = 5120;
    internal const int AttachmentColumnWidth = 5120;
    internal const int CommentInstructionColumnWidth = 5888;
    internal const int BidCommentColumnWidth = 6400;
    internal const int AttachmentInstructionColumnWidth = 6400;
    internal const int BidAttachmentColumnWidth = 7680;

    internal const int NotesStandardColumns = 4;
    internal const int NotesStandardRows = 4;
    internal const int NumberOfEditableColumns = 5;
}
