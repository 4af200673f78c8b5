/*
 * Column positions for the functional demand export: demand details and six point-level
 * requirement columns first, then bid columns from 11, plus the header columns placed over them.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.FunctionalDemands;

/*
 Top Header names

 requirement, description, evaluation, 0 points, 1 point, 2 points, 3 points, 4 points, 5 points, bid
 */

internal enum FunctionalDemandExportColumns
{
    DemandStatementColumn = 0,
    ImportanceColumn = 1,
    DescriptionColumn = 2,
    AttachmentsColumn = 3,
    EvaluationMethodColumn = 4,
    /// <summary>
    /// Index falls as points rise; the column for N points is 10 − N, so 5 points is at 5 and 0
    /// points at 10.
    /// </summary>
    RequirementsFor5PointsColumn = 5,
    RequirementsFor4PointsColumn = 6,
    RequirementsFor3PointsColumn = 7,
    RequirementsFor2PointsColumn = 8,
    RequirementsFor1PointsColumn = 9,
    RequirementsFor0PointsColumn = 10,

    //Bid compliance
    BidCommentInstructionColumn = 11,
    BidCommentColumn = 12,
    BidAttachmentInstructionColumn = 13,
    BidAttachmentColumn = 14
}

internal enum FunctionalDemandExportHeaderColumns
{
    DocumentTitleHeaderColumnLocation = 0,
    BidHeaderColumn = 11,
    RevisionHeaderColumn = 12
}
