/*
 * Summary view for tender results. It shares the results' filtered company view instead of making
 * its own, and creates two per-supplier summary view models over the same results, each with this
 * object as its parent.
 */
using System.Windows.Data;
using DrabeTia.Core.ViewModels.PTViewModels.Charts;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public class PTTenderResultsSummaryViewModel : ViewModelBase
    {
        private readonly PTTenderResultsViewModel _tenderResults;

        /// <summary>
        /// Reading through to the results object means both views show the same filtered set of
        /// companies.
        /// </summary>
        public ListCollectionView FilteredRespondingCompanies => _tenderResults.FilteredRespondingCompanies;

        public DividedSummaryPerSupplierViewModel DividedSummaryPerSupplier { get; }

        public SegmentedSummaryPerSupplierViewModel SegmentedSummaryPerSupplier { get; }

        public PTTenderResultsSummaryViewModel(PTTenderResultsViewModel aTenderResults)
        {
            _tenderResults = aTenderResults;
            DividedSummaryPerSupplier = new DividedSummaryPerSupplierViewModel(aTenderResults) { Parent = this };
            SegmentedSummaryPerSupplier = new SegmentedSummaryPerSupplierViewModel(aTenderResults) { Parent = this };
        }
    }
}
