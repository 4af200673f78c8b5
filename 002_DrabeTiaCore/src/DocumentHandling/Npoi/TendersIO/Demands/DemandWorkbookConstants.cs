namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Demands;

/*
   Top Header Row Titles:

   requirement, description, attachement,
   requirement, bid

   //For every row after first column F is blank'ish (empty, hidden, but can still write in it)
   Columns from left to right

   requirement: chapters and demands listed in order,
   description: priority / importance field

   bid: comment/rating, comment, attachment
    */

internal enum DemandExportColumns
{
    /// <summary>
    /// Chapter levels take columns 0 to 8, one column per level, which gives nine nesting levels
    /// before the chapter name.
    /// </summary>
    FirstChapterColumn = 0,
    LastChapterColumn = 8,
    ChapterNameColumn = 9,
    DemandStatementColumn = 10,
    ImportanceColumn = 11,
    DescriptionColumn = 12,
    AttachmentColumn = 13,

    //Bid Review
    BidComplianceColumn = 14,

    /// <summary>
    /// The bid comment instruction and the revision feedback share column 15; which one is written
    /// depends on the sheet being produced.
    /// </summary>
    BidCommentInstructionColumn = 15,    
    RevisionFeedbackMotivationColumn = 15,   

    BidCommentColumn = 16,
    BidAttachmentInstructionColumn = 17,
    BidAttachmentColumn = 18
}

internal enum DemandExportHeaderColumns
{
    TitleHeaderColumn = 0,
    /// <summary>
    /// The header titles sit over the first column of each group: chapters at 0, the requirement at
    /// 9 and the bid at 14.
    /// </summary>
    DemandDocumentTitleHeaderColumn = 9,
    BidHeaderColumn = 14
}
