using DrabeTia.Core.Types;

namespace DrabeTia.Core.ViewModels.PTViewModels.Charts
{
    /// <summary>
    /// The weighted document scores of each visible supplier stacked into one column, which adds up
    /// to the supplier's total score.
    /// </summary>
    public class SegmentedSummaryPerSupplierViewModel : DividedSummaryPerSupplierViewModel
    {
        public SegmentedSummaryPerSupplierViewModel(PTTenderResultsViewModel aTenderResults)
            : base(aTenderResults, ChartSeriesType.StackedColumn, true)
        {
        }
    }
}
