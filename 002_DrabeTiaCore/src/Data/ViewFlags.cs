/*
 * Bit values that record which project and phrase tree sections are expanded, plus a two-state
 * save outcome.
 */
namespace DrabeTia.Core.Data
{
    public enum ProjectHierarchyExpandedFlags
    {
        DocumentsAndPriceLists = 1 << 0,
        TenderEvaluation = 1 << 1,
        ResultSummary = 1 << 2,
        ResultSummary_Demands = 1 << 3,
        ResultSummary_FunctionalDemands = 1 << 4,
        ResultSummary_PriceLists = 1 << 5,
    }

    public enum PhraseHierarchyExpandedFlags
    {
        Common = 1 << 0,
        Shall = 1 << 1,
        Should = 1 << 2
    }

    public enum SaveResult
    {
        /// <summary>
        /// Failure is 0, so a default SaveResult reads as Failure.
        /// </summary>
        Failure = 0,
        Success = 1
    }
}
